/*
 * Maps one program row: a LOGICALREF key, a NAME up to 51 characters, and nullable short or int
 * settings that no attribute limits in range.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class L_CAPIPROG
    {
        [Key]
        public int LOGICALREF { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        public Nullable<short> PROGID { get; set; }
        public Nullable<int> SERIAL { get; set; }
        public Nullable<short> VERSION { get; set; }
        public Nullable<short> KEYCHG { get; set; }
        public Nullable<short> KEYPERD { get; set; }
        public Nullable<short> KEYWARN { get; set; }
        /// <summary>
        /// MINKEYLEN, MINALPHALEN and MINNUMLEN are separate nullable shorts; this class does not
        /// check them against each other, so their sum may exceed MINKEYLEN.
        /// </summary>
        public Nullable<short> MINKEYLEN { get; set; }
        public Nullable<short> MINALPHALEN { get; set; }
        public Nullable<short> MINNUMLEN { get; set; }
        public Nullable<short> LASTKEYUSE { get; set; }
        public Nullable<short> TYP { get; set; }
        public Nullable<short> MAXFAILEDLOGINS { get; set; }
    }
}
