/*
 * Holds one keyed row of three nullable int references, a nullable date and a nullable double
 * amount, with no logic; a null AMOUNT makes any + with it null.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_ACTIVITYAMNT
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> PRODORDREF { get; set; }
        public Nullable<int> DISPLINEREF { get; set; }
        public Nullable<int> OVHDTRREF { get; set; }
        public Nullable<System.DateTime> DATE_ { get; set; }
        public Nullable<double> AMOUNT { get; set; }
    }
}
