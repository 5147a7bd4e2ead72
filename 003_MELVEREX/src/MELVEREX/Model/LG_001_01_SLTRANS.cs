/*
 * Holds one database row as an Entity Framework entity. LOGICALREF is the key and every other
 * column is a nullable property. The class has no logic, so amounts, costs and flags are stored
 * exactly as set and none is derived from another. Related rows can be reached only through the
 * int? reference values, because no navigation property is declared.
 */
namespace MELVEREX.Model
{
    using ZEN_DAL;
    using System;
    using System.Data.Entity;
    using System.Data.Entity.ModelConfiguration.Conventions;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class LG_001_01_SLTRANS
    {
        /// <summary>
        /// EF maps each property to the column of the same name by default, so renaming a property
        /// here changes which column it binds to.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// STFICHEREF, STTRANSREF and the other int? references are plain numbers. Loading the rows
        /// they point at takes a separate query on these values.
        /// </summary>
        public int? STFICHEREF { get; set; }
        public int? STTRANSREF { get; set; }
        public int? INTRANSREF { get; set; }
        public int? INSLTRANSREF { get; set; }
        public double? INSLAMOUNT { get; set; }
        public short? LINENR { get; set; }
        public int? ITEMREF { get; set; }
        public DateTime? DATE_ { get; set; }
        public short? IOCODE { get; set; }
        public short? INVENNO { get; set; }
        public short? FICHETYPE { get; set; }
        public short? SLTYPE { get; set; }
        public int? SLREF { get; set; }
        public int? LOCREF { get; set; }
        public double? MAINAMOUNT { get; set; }
        public int? UOMREF { get; set; }
        /// <summary>
        /// AMOUNT, REMAMOUNT and MAINAMOUNT are separate stored doubles that nothing here keeps in
        /// step. Double arithmetic on them can carry binary rounding: 0.1 + 0.2 gives
        /// 0.30000000000000004.
        /// </summary>
        public double? AMOUNT { get; set; }
        public double? REMAMOUNT { get; set; }
        public double? REMLNUNITAMNT { get; set; }
        /// <summary>
        /// UINFO1 through UINFO8 are eight independent nullable doubles. A null means the column
        /// held NULL, which is not the same as a stored 0.
        /// </summary>
        public double? UINFO1 { get; set; }
        public double? UINFO2 { get; set; }
        public double? UINFO3 { get; set; }
        public double? UINFO4 { get; set; }
        public double? UINFO5 { get; set; }
        public double? UINFO6 { get; set; }
        public double? UINFO7 { get; set; }
        public double? UINFO8 { get; set; }
        public DateTime? EXPDATE { get; set; }
        public short? RATESCORE { get; set; }
        public short? CANCELLED { get; set; }
        public double? OUTCOST { get; set; }
        public double? OUTCOSTCURR { get; set; }
        public double? DIFFPRCOST { get; set; }
        public double? DIFFPRCOSTCURR { get; set; }
        public short? SERIQCOK { get; set; }
        public short? LPRODSTAT { get; set; }
        public short? SOURCETYPE { get; set; }
        public int? SOURCEWSREF { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        public int? WFSTATUS { get; set; }
        public int? DISTORDREF { get; set; }
        public int? DISTORDLNREF { get; set; }
        public int? INDORDSLTRNREF { get; set; }
        public double? GROSSUINFO1 { get; set; }
        public double? GROSSUINFO2 { get; set; }
        public double? ATAXPRCOST { get; set; }
        public double? ATAXPRCOSTCURR { get; set; }
        public double? INFIDX { get; set; }
        /// <summary>
        /// With EF's default validation on save, a string longer than its StringLength limit is
        /// rejected before it reaches the database. Here the limit is 25 characters.
        /// </summary>
        [StringLength(25)]
        public string ORGLOGOID { get; set; }
        [StringLength(31)]
        public string LINEEXP { get; set; }
        public short? EXIMFCTYPE { get; set; }
        public int? EXIMFILEREF { get; set; }
        public short? EXIMPROCNR { get; set; }
        public int? MAINSLLNREF { get; set; }
        public short? MADEOFSHRED { get; set; }
        public short? STATUS { get; set; }
        public int? VARIANTREF { get; set; }
        /// <summary>
        /// GRPBEGCODE and GRPENDCODE each carry their own 101-character limit and are validated
        /// separately.
        /// </summary>
        [StringLength(101)]
        public string GRPBEGCODE { get; set; }
        [StringLength(101)]
        public string GRPENDCODE { get; set; }
        /// <summary>
        /// The UFRS-suffixed costs are stored beside OUTCOST and the other cost columns rather than
        /// computed from them.
        /// </summary>
        public double? OUTCOSTUFRS { get; set; }
        public double? OUTCOSTCURRUFRS { get; set; }
        public double? DIFFPRCOSTUFRS { get; set; }
        public double? DIFFPRCOSTCURRUFRS { get; set; }
        public double? INFIDXUFRS { get; set; }
        public double? ADJPRCOSTUFRS { get; set; }
        public double? ADJPRCOSTCURRUFRS { get; set; }
        /// <summary>
        /// GUID is text of at most 37 characters, not a System.Guid, so it must be compared as a
        /// string.
        /// </summary>
        [StringLength(37)]
        public string GUID { get; set; }
        public int? PRDORDREF { get; set; }
        public short? PRDORDSLPLNRESERVE { get; set; }
        public int? INPLNSLTRANSREF { get; set; }
        public short? NOTSHIPPED { get; set; }
        public double? QCTRANSFERAMNT { get; set; }
        public int? QCTRANSFERREF { get; set; }
    }
}
