/*
 * Holds one row with an int [Key], int? values FIRMNR, PROGID and PROGSERIALNR, several nullable
 * short fields, a DateTime? REMINDDATE and an int? BLASTDATE.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_EBUSINESS
    {
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// An int? here but a short? on L_CAPIUSER and L_CAPIWHOUSE. Assigning this value to those
        /// properties needs an explicit cast, which wraps any value above 32767.
        /// </summary>
        public Nullable<int> FIRMNR { get; set; }
        public Nullable<int> PROGID { get; set; }
        public Nullable<int> PROGSERIALNR { get; set; }
        public Nullable<short> PROFILESENDED { get; set; }
        public Nullable<short> PROFILEACTIVE { get; set; }
        public Nullable<short> COMPANYDEPLOYED { get; set; }
        public Nullable<short> COMPANYACTIVE { get; set; }
        public Nullable<short> TRYCOUNT { get; set; }
        public Nullable<DateTime> REMINDDATE { get; set; }
        public Nullable<int> BLASTDATE { get; set; }
        public Nullable<short> BWEEKCOUNT { get; set; }
    }
}
