/*
 * Maps one tax definition record per LOGICALREF for Entity Framework. It holds codes, a definition
 * text, short-valued switches, rate and amount pairs, unit references and special codes. The class
 * only carries values and applies no rate to any amount, and every field except the key may be
 * null.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;


    public class VW_001_ADDTAX
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }

        [StringLength(31)]
        public string TAXGROUPID { get; set; }

        [StringLength(31)]
        public string TAXCODE { get; set; }

        [StringLength(61)]
        public string TAXDEF { get; set; }

        /// <summary>
        /// ADDTOCOST, EFFECTKDV, INLINENET, CANTEFFECTCOST and the two MULTIPLE fields are shorts,
        /// not bools, so tests must compare the stored numbers and allow for null.
        /// </summary>
        public Nullable<short> ADDTOCOST { get; set; }

        /// <summary>
        /// CAPIBLOCK_CREADEDDATE keeps its spelling, because the property name maps it to its
        /// column by default.
        /// </summary>
        public Nullable<System.DateTime> CAPIBLOCK_CREADEDDATE { get; set; }

        public Nullable<System.DateTime> CAPIBLOCK_MODIFIEDDATE { get; set; }

        public Nullable<short> EFFECTKDV { get; set; }

        public Nullable<short> INLINENET { get; set; }

        [StringLength(11)]
        public string GLOBALCODE { get; set; }

        public Nullable<short> CANTEFFECTCOST { get; set; }

        public Nullable<short> MULTIPLEORDERNO { get; set; }

        public Nullable<short> MULTIPLEADDTAX { get; set; }

        public Nullable<System.DateTime> BEGDATE { get; set; }

        public Nullable<short> TAXTYPE { get; set; }

        /// <summary>
        /// RATE, AMOUNT and the EXCEPT and COLLECT pairs are independent nullable doubles. A lifted
        /// product such as RATE * AMOUNT is null if either side is null.
        /// </summary>
        public Nullable<double> RATE { get; set; }

        public Nullable<double> AMOUNT { get; set; }

        public Nullable<short> UNITTYPE { get; set; }

        public Nullable<int> UNITSETREF { get; set; }

        public Nullable<int> UNITREF { get; set; }

        public Nullable<double> DISCAMOUNT { get; set; }

        public Nullable<double> EXCEPTRATE { get; set; }

        public Nullable<double> EXCEPTAMOUNT { get; set; }

        public Nullable<double> COLLECTRATE { get; set; }

        public Nullable<double> COLLECTAMOUNT { get; set; }

        [StringLength(11)]
        public string FCSPECODE { get; set; }

        [StringLength(17)]
        public string TRSPECODE { get; set; }

        [StringLength(41)]
        public string TRSPECODE2 { get; set; }

    }

}
