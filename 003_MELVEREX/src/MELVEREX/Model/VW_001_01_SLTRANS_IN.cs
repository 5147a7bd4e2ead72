/*
 * Maps each row of a database view or table to a plain Entity Framework entity, with LOGICALREF as
 * its only key. Every other column is a nullable value type or a string, so any of them can come
 * back as null. The class has no methods: data annotations give the key setting and each string's
 * maximum length.
 */
namespace MELVEREX.Model
{
    using System;

    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public partial class VW_001_01_SLTRANS_IN
    {
        /// <summary>
        /// DatabaseGeneratedOption.None means Entity Framework uses whatever LOGICALREF holds and
        /// never reads one back from the database. Entity Framework tracks entities by this key, so
        /// two rows that share a LOGICALREF in one context resolve to the same object.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// Arithmetic on these nullable amounts uses C# lifted operators, so 5.0 + null yields null
        /// rather than 5.0; check HasValue or use ?? before summing.
        /// </summary>
        public Nullable<double> AMOUNT { get; set; }
        public Nullable<System.DateTime> DATE_ { get; set; }
        public Nullable<System.DateTime> EXPDATE { get; set; }
        public Nullable<short> FICHETYPE { get; set; }
        public Nullable<short> IOCODE { get; set; }
        public Nullable<double> INSLAMOUNT { get; set; }
        public Nullable<int> INSLTRANSREF { get; set; }
        public Nullable<int> ITEMREF { get; set; }
        /// <summary>
        /// StringLength caps LINEEXP at 31 characters. Null passes the check, and a 32-character
        /// value fails Entity Framework validation on save.
        /// </summary>
        [StringLength(31)]
        public string LINEEXP { get; set; }
        public Nullable<short> LINENR { get; set; }
        public Nullable<double> MAINAMOUNT { get; set; }
        public Nullable<int> MAINSLLNREF { get; set; }
        public Nullable<double> REMAMOUNT { get; set; }
        public Nullable<double> REMLNUNITAMNT { get; set; }
        public Nullable<int> SLREF { get; set; }
        public Nullable<short> SLTYPE { get; set; }
        public Nullable<short> SOURCETYPE { get; set; }
        public Nullable<int> SOURCEWSREF { get; set; }
        public Nullable<short> STATUS { get; set; }
        public Nullable<int> STFICHEREF { get; set; }
        public Nullable<int> STTRANSREF { get; set; }
        public Nullable<double> UINFO1 { get; set; }
        public Nullable<double> UINFO2 { get; set; }
        public Nullable<double> UINFO3 { get; set; }
        public Nullable<double> UINFO4 { get; set; }
        public Nullable<double> UINFO5 { get; set; }
        public Nullable<double> UINFO6 { get; set; }
        public Nullable<double> UINFO7 { get; set; }
        public Nullable<double> UINFO8 { get; set; }
        public Nullable<int> UOMREF { get; set; }
        public Nullable<int> VARIANTREF { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        [StringLength(51)]
        public string STOCK_NAME { get; set; }
        [StringLength(101)]
        public string SERI_LOT_CODE { get; set; }
        [StringLength(101)]
        public string GROUPLOTNO { get; set; }
        [StringLength(101)]
        public string SERI_LOT_NAME { get; set; }
        public Nullable<double> CIKAN_MIKTAR { get; set; }
        public Nullable<double> KULLANILACAK_MIKTAR { get; set; }
    }
}
