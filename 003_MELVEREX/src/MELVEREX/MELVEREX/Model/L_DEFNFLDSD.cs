/*
 * Holds one row with an int [Key], four nullable shorts (MODULENR, LEVEL_, NR and TYP), a
 * 41-character CAPTION, five 255-character FIRMSTRG strings, a 126-character FIRMSTRCAP and a
 * 255-character LINEINFO. Nothing here ties the strings to one another or to the numbers.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_DEFNFLDSD
    {
        [Key]
        public int LOGICALREF
        {
            get;
            set;
        }

        /// <summary>
        /// Nothing in the class makes MODULENR, LEVEL_ and NR unique as a group, since only
        /// LOGICALREF is a [Key]. Duplicate combinations are therefore representable.
        /// </summary>
        public Nullable<short> MODULENR
        {
            get;
            set;
        }

        public Nullable<short> LEVEL_
        {
            get;
            set;
        }

        public Nullable<short> NR
        {
            get;
            set;
        }

        public Nullable<short> TYP
        {
            get;
            set;
        }

        [StringLength(41)]
        public string CAPTION
        {
            get;
            set;
        }

        /// <summary>
        /// FIRMSTRG1 to FIRMSTRG5 each allow 255 characters on their own, so together they hold up
        /// to 5 × 255 = 1275 characters. FIRMSTRCAP below allows 126.
        /// </summary>
        [StringLength(255)]
        public string FIRMSTRG1
        {
            get;
            set;
        }

        [StringLength(255)]
        public string FIRMSTRG2
        {
            get;
            set;
        }

        [StringLength(255)]
        public string FIRMSTRG3
        {
            get;
            set;
        }

        [StringLength(255)]
        public string FIRMSTRG4
        {
            get;
            set;
        }

        [StringLength(255)]
        public string FIRMSTRG5
        {
            get;
            set;
        }

        [StringLength(126)]
        public string FIRMSTRCAP
        {
            get;
            set;
        }

        [StringLength(255)]
        public string LINEINFO
        {
            get;
            set;
        }
    }
}
