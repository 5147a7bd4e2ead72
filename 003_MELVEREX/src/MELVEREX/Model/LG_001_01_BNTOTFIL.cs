/*
 * Maps a small table row to an Entity Framework entity keyed by LOGICALREF: nullable DEBIT and
 * CREDIT doubles beside nullable CARDREF, TOTTYP, MONTH_, YEAR_ and BRANCH columns, with no logic.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public class LG_001_01_BNTOTFIL
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> CARDREF { get; set; }
        public Nullable<short> TOTTYP { get; set; }
        public Nullable<short> MONTH_ { get; set; }
        public Nullable<double> DEBIT { get; set; }
        public Nullable<double> CREDIT { get; set; }
        public Nullable<short> YEAR_ { get; set; }
        public Nullable<short> BRANCH { get; set; }
    }
}
