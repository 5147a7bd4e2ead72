/*
 * Holds one row with an int [Key], an int? REPID, many nullable short settings, several text
 * fields and an LDATA byte array declared as an image column. No behaviour lives in the class.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_DYNREP
    {
        [Key]
        public int LOGICALREF
        {
            get;
            set;
        }
        public Nullable<int> REPID { get; set; }
        public Nullable<short> MODULEID { get; set; }
        public Nullable<short> REPORTGRPID { get; set; }
        public Nullable<short> ACTIVE { get; set; }
        public Nullable<short> REPORTOWNER { get; set; }
        public Nullable<short> REPORTTYPE { get; set; }
        public Nullable<short> GETTFROMFILTER { get; set; }
        public Nullable<short> PRNTTALLPAGES { get; set; }
        public Nullable<short> GETSHWDETFILTER { get; set; }
        /// <summary>
        /// ENGINEVER is an int? while REPORTVER is a 17-character string, so comparing the two
        /// means converting one of them.
        /// </summary>
        public Nullable<int> ENGINEVER { get; set; }
        [StringLength(17)]
        public string REPORTVER { get; set; }
        public Nullable<short> DONTPRNTMSTRDETNOTEX { get; set; }
        /// <summary>
        /// NAME and TITLE each pair a 129-character string with an int? LNGLISTID property. The
        /// string and the number are independent, and nothing here keeps them in step.
        /// </summary>
        [StringLength(129)]
        public string NAME { get; set; }
        public Nullable<int> NAME_LNGLISTID { get; set; }
        [StringLength(129)]
        public string TITLE { get; set; }
        public Nullable<int> TITLE_LNGLISTID { get; set; }
        public Nullable<short> DBTYPE { get; set; }
        public Nullable<short> USERCANSORTGRP { get; set; }
        [StringLength(101)]
        public string FLNAMEFORNAV { get; set; }
        /// <summary>
        /// Uses the same image column type as LDATA on L_CDBTMP. A null array is allowed.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] LDATA { get; set; }
    }
}
