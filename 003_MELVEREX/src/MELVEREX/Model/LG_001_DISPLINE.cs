/*
 * Maps one row of a table to an Entity Framework 6 entity whose properties bind to columns of the
 * same names. Each row holds scheduling times, dates, status values and many parallel cost columns
 * for a line. The class has no behaviour: it computes no totals and checks no agreement between
 * fields, so the code that writes these values must keep them consistent. Every property except
 * the key is nullable, so reads must handle missing values. [StringLength] limits are checked by
 * EF validation on save by default.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    /// <summary>
    /// With no [Table] or [Column] attributes, EF conventions take table and column names from the
    /// class and property names. Renaming any property therefore changes the column it reads,
    /// unless a mapping attribute or fluent configuration keeps the old name.
    /// </summary>
    public class LG_001_DISPLINE
    {
        /// <summary>
        /// LOGICALREF is the only non-nullable property and the single int key. Under EF6 default
        /// conventions an int key is treated as database-generated, so a value set on a new
        /// instance is not sent on insert.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }

        /// <summary>
        /// The *REF integers are plain values with no navigation properties or foreign-key
        /// attributes. EF neither loads related rows nor checks that the referenced row exists, so
        /// joins have to be written in queries.
        /// </summary>
        public int? PRODORDREF { get; set; }

        public short? BOMLEVEL { get; set; }

        public int? REVREF { get; set; }

        /// <summary>
        /// LINENO_ is a string capped at 25 characters, so a 26-character value fails validation on
        /// save. Ordering by it is textual, so "10" sorts before "9".
        /// </summary>
        [StringLength(25)]
        public string LINENO_ { get; set; }

        public int? ROUTLINEREF { get; set; }

        public int? OPERATIONREF { get; set; }

        /// <summary>
        /// Values such as QCOPOK, SCHEDULED and RELEASED are nullable shorts rather than bools, so
        /// code tests numbers, and null is a separate state from 0.
        /// </summary>
        public short? QCOPOK { get; set; }

        public int? OPREQREF { get; set; }

        public int? WSREF { get; set; }

        public double? WSDAILYOPTIME { get; set; }

        public short? WSWORKINGDAYS { get; set; }

        public short? SCHEDULED { get; set; }

        public short? RELEASED { get; set; }

        /// <summary>
        /// Times here are ints while RUNBATCH, MOVEBATCH and WAITBATCH are doubles, so a batch may
        /// be fractional; nothing in the class relates a batch to its time.
        /// </summary>
        public int? SETUPTIME { get; set; }

        public int? QUEUETIME { get; set; }

        public double? RUNBATCH { get; set; }

        public int? RUNTIME { get; set; }

        public double? MOVEBATCH { get; set; }

        public int? MOVETIME { get; set; }

        public int? INSPTIME { get; set; }

        public int? HEADTIME { get; set; }

        public int? TAILTIME { get; set; }

        /// <summary>
        /// Each date is paired with a separate int time column, such as OPBEGDATE with OPBEGTIME.
        /// Nothing here combines the two or defines how the int is encoded, so a full point in time
        /// needs both.
        /// </summary>
        public DateTime? OPBEGDATE { get; set; }

        public int? OPBEGTIME { get; set; }

        public DateTime? OPDUEDATE { get; set; }

        public int? OPDUETIME { get; set; }

        /// <summary>
        /// PLNDURATION and ACTDURATION are stored beside the date and time pairs, not derived from
        /// them, so changing a begin or due value leaves the duration as it was.
        /// </summary>
        public double? PLNDURATION { get; set; }

        public DateTime? ACTBEGDATE { get; set; }

        public int? ACTBEGTIME { get; set; }

        public DateTime? ACTDUEDATE { get; set; }

        public int? ACTDUETIME { get; set; }

        public double? ACTDURATION { get; set; }

        public short? LINESTATUS { get; set; }

        /// <summary>
        /// Costs are doubles, so sums carry binary rounding (0.1 + 0.2 gives 0.30000000000000004)
        /// and exact equality tests on totals can fail. The STD, ACT, UFRS and ROLLUP groups each
        /// have six columns ending in a TOTALCOST, plus six matching RP columns. Each total is
        /// stored, not summed here.
        /// </summary>
        public double? STDMATERIALCOST { get; set; }

        public double? STDEQUIPTCOST { get; set; }

        public double? STDWSCOST { get; set; }

        public double? STDLABORCOST { get; set; }

        public double? STDOVERHCOST { get; set; }

        public double? STDTOTALCOST { get; set; }

        public double? STDMATERIALRPCOST { get; set; }

        public double? STDEQUIPTRPCOST { get; set; }

        public double? STDWSRPCOST { get; set; }

        public double? STDLABORRPCOST { get; set; }

        public double? STDOVERHRPCOST { get; set; }

        public double? STDTOTALRPCOST { get; set; }

        public double? ACTMATERIALCOST { get; set; }

        public double? ACTEQUIPTCOST { get; set; }

        public double? ACTWSCOST { get; set; }

        public double? ACTLABORCOST { get; set; }

        public double? ACTOVERHCOST { get; set; }

        public double? ACTTOTALCOST { get; set; }

        public double? ACTMATERIALRPCOST { get; set; }

        public double? ACTEQUIPTRPCOST { get; set; }

        public double? ACTWSRPCOST { get; set; }

        public double? ACTLABORRPCOST { get; set; }

        public double? ACTOVERHRPCOST { get; set; }

        public double? ACTTOTALRPCOST { get; set; }

        /// <summary>
        /// The four formula strings hold up to 121 characters each and are never evaluated by this
        /// class, so editing a formula does not recalculate any cost column.
        /// </summary>
        [StringLength(121)]
        public string STDOVHDFORMULA { get; set; }

        [StringLength(121)]
        public string STDOVHDRPFORMULA { get; set; }

        [StringLength(121)]
        public string ACTOVHDFORMULA { get; set; }

        [StringLength(121)]
        public string ACTOVHDRPFORMULA { get; set; }

        public int? ITEMREF { get; set; }

        public DateTime? OPWSBEGDATE { get; set; }

        public int? BOMMASTERREF { get; set; }

        public double? STPDURATION { get; set; }

        public double? STPCOSTDURATION { get; set; }

        /// <summary>
        /// DOCODE allows 33 characters, and SPECODE and CYPHCODE 11 each; going past a limit makes
        /// SaveChanges raise a validation error by default.
        /// </summary>
        [StringLength(33)]
        public string DOCODE { get; set; }

        [StringLength(11)]
        public string SPECODE { get; set; }

        [StringLength(11)]
        public string CYPHCODE { get; set; }

        public short? SITEID { get; set; }

        public short? RECSTATUS { get; set; }

        public int? ORGLOGICREF { get; set; }

        public int? WFSTATUS { get; set; }

        public short? PRINTCNT { get; set; }

        public int? PROJECTREF { get; set; }

        public short? DOCOUNTING { get; set; }

        public int? VARIANTREF { get; set; }

        public double? UFRSMATERIALCOST { get; set; }

        public double? UFRSEQUIPTCOST { get; set; }

        public double? UFRSWSCOST { get; set; }

        public double? UFRSLABORCOST { get; set; }

        public double? UFRSOVERHCOST { get; set; }

        public double? UFRSTOTALCOST { get; set; }

        public double? UFRSMATERIALRPCOST { get; set; }

        public double? UFRSEQUIPTRPCOST { get; set; }

        public double? UFRSWSRPCOST { get; set; }

        public double? UFRSLABORRPCOST { get; set; }

        public double? UFRSOVERHRPCOST { get; set; }

        public double? UFRSTOTALRPCOST { get; set; }

        /// <summary>
        /// Each overhead series (STD, STD RP, ACT, ACT RP, UFRS, UFRS RP, ROLLUP, ROLLUP RP) is
        /// split into ten numbered columns, G1 to G10. Nothing here ties their sum to the matching
        /// OVERHCOST or OVERHRPCOST column, so an update to one side has to be mirrored on the
        /// other.
        /// </summary>
        public double? STDOVERHCOSTG1 { get; set; }

        public double? STDOVERHCOSTG2 { get; set; }

        public double? STDOVERHCOSTG3 { get; set; }

        public double? STDOVERHCOSTG4 { get; set; }

        public double? STDOVERHCOSTG5 { get; set; }

        public double? STDOVERHCOSTG6 { get; set; }

        public double? STDOVERHCOSTG7 { get; set; }

        public double? STDOVERHCOSTG8 { get; set; }

        public double? STDOVERHCOSTG9 { get; set; }

        public double? STDOVERHCOSTG10 { get; set; }

        public double? STDOVERHRPCOSTG1 { get; set; }

        public double? STDOVERHRPCOSTG2 { get; set; }

        public double? STDOVERHRPCOSTG3 { get; set; }

        public double? STDOVERHRPCOSTG4 { get; set; }

        public double? STDOVERHRPCOSTG5 { get; set; }

        public double? STDOVERHRPCOSTG6 { get; set; }

        public double? STDOVERHRPCOSTG7 { get; set; }

        public double? STDOVERHRPCOSTG8 { get; set; }

        public double? STDOVERHRPCOSTG9 { get; set; }

        public double? STDOVERHRPCOSTG10 { get; set; }

        public double? ACTOVERHCOSTG1 { get; set; }

        public double? ACTOVERHCOSTG2 { get; set; }

        public double? ACTOVERHCOSTG3 { get; set; }

        public double? ACTOVERHCOSTG4 { get; set; }

        public double? ACTOVERHCOSTG5 { get; set; }

        public double? ACTOVERHCOSTG6 { get; set; }

        public double? ACTOVERHCOSTG7 { get; set; }

        public double? ACTOVERHCOSTG8 { get; set; }

        public double? ACTOVERHCOSTG9 { get; set; }

        public double? ACTOVERHCOSTG10 { get; set; }

        public double? ACTOVERHRPCOSTG1 { get; set; }

        public double? ACTOVERHRPCOSTG2 { get; set; }

        public double? ACTOVERHRPCOSTG3 { get; set; }

        public double? ACTOVERHRPCOSTG4 { get; set; }

        public double? ACTOVERHRPCOSTG5 { get; set; }

        public double? ACTOVERHRPCOSTG6 { get; set; }

        public double? ACTOVERHRPCOSTG7 { get; set; }

        public double? ACTOVERHRPCOSTG8 { get; set; }

        public double? ACTOVERHRPCOSTG9 { get; set; }

        public double? ACTOVERHRPCOSTG10 { get; set; }

        public double? UFRSOVERHCOSTG1 { get; set; }

        public double? UFRSOVERHCOSTG2 { get; set; }

        public double? UFRSOVERHCOSTG3 { get; set; }

        public double? UFRSOVERHCOSTG4 { get; set; }

        public double? UFRSOVERHCOSTG5 { get; set; }

        public double? UFRSOVERHCOSTG6 { get; set; }

        public double? UFRSOVERHCOSTG7 { get; set; }

        public double? UFRSOVERHCOSTG8 { get; set; }

        public double? UFRSOVERHCOSTG9 { get; set; }

        public double? UFRSOVERHCOSTG10 { get; set; }

        public double? UFRSOVERHRPCOSTG1 { get; set; }

        public double? UFRSOVERHRPCOSTG2 { get; set; }

        public double? UFRSOVERHRPCOSTG3 { get; set; }

        public double? UFRSOVERHRPCOSTG4 { get; set; }

        public double? UFRSOVERHRPCOSTG5 { get; set; }

        public double? UFRSOVERHRPCOSTG6 { get; set; }

        public double? UFRSOVERHRPCOSTG7 { get; set; }

        public double? UFRSOVERHRPCOSTG8 { get; set; }

        public double? UFRSOVERHRPCOSTG9 { get; set; }

        public double? UFRSOVERHRPCOSTG10 { get; set; }

        public double? ROLLUPMATERIALCOST { get; set; }

        public double? ROLLUPEQUIPTCOST { get; set; }

        public double? ROLLUPWSCOST { get; set; }

        public double? ROLLUPLABORCOST { get; set; }

        public double? ROLLUPOVERHCOST { get; set; }

        public double? ROLLUPTOTALCOST { get; set; }

        public double? ROLLUPMATERIALRPCOST { get; set; }

        public double? ROLLUPEQUIPTRPCOST { get; set; }

        public double? ROLLUPWSRPCOST { get; set; }

        public double? ROLLUPLABORRPCOST { get; set; }

        public double? ROLLUPOVERHRPCOST { get; set; }

        public double? ROLLUPTOTALRPCOST { get; set; }

        public double? ROLLUPOVERHCOSTG1 { get; set; }

        public double? ROLLUPOVERHCOSTG2 { get; set; }

        public double? ROLLUPOVERHCOSTG3 { get; set; }

        public double? ROLLUPOVERHCOSTG4 { get; set; }

        public double? ROLLUPOVERHCOSTG5 { get; set; }

        public double? ROLLUPOVERHCOSTG6 { get; set; }

        public double? ROLLUPOVERHCOSTG7 { get; set; }

        public double? ROLLUPOVERHCOSTG8 { get; set; }

        public double? ROLLUPOVERHCOSTG9 { get; set; }

        public double? ROLLUPOVERHCOSTG10 { get; set; }

        public double? ROLLUPOVERHRPCOSTG1 { get; set; }

        public double? ROLLUPOVERHRPCOSTG2 { get; set; }

        public double? ROLLUPOVERHRPCOSTG3 { get; set; }

        public double? ROLLUPOVERHRPCOSTG4 { get; set; }

        public double? ROLLUPOVERHRPCOSTG5 { get; set; }

        public double? ROLLUPOVERHRPCOSTG6 { get; set; }

        public double? ROLLUPOVERHRPCOSTG7 { get; set; }

        public double? ROLLUPOVERHRPCOSTG8 { get; set; }

        public double? ROLLUPOVERHRPCOSTG9 { get; set; }

        public double? ROLLUPOVERHRPCOSTG10 { get; set; }

        /// <summary>
        /// GUID is a string of at most 37 characters, not a System.Guid, so matching is string
        /// comparison, and differences in case or format make otherwise equal values unequal.
        /// </summary>
        [StringLength(37)]
        public string GUID { get; set; }

        public double? WAITBATCH { get; set; }

        public int? WAITTIME { get; set; }
    }
}
