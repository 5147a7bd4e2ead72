/*
 * Declares LG_001_01_GNTOTST as a partial entity keyed by int LOGICALREF, with Entity Framework
 * mapping each public property to a column. Every other property is a nullable int, short, double
 * or DateTime, and the class computes nothing from them. It has the same property names and types
 * in the same order as LG_001_01_GNTOTVRNT, but the two share no base type, so a change to one
 * does not reach the other.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public partial class LG_001_01_GNTOTST
    {
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// STOCKREF and INVENNO are plain nullable columns; no navigation property or ForeignKey
        /// attribute ties them to another class.
        /// </summary>
        public int? STOCKREF { get; set; }
        public short? INVENNO { get; set; }
        /// <summary>
        /// The in and out quantities from PLNPRODIN to PLNRSRVWHOUSEOUT are independent double?
        /// columns, and adding two in C# gives null if either is null, so 5 plus null is null
        /// unless the caller writes ?? 0.
        /// </summary>
        public double? PLNPRODIN { get; set; }
        public double? PLNPRODOUT { get; set; }
        public double? PLNOTHERIN { get; set; }
        public double? PLNOTHEROUT { get; set; }
        public double? PLNWHOUSEIN { get; set; }
        public double? PLNWHOUSEOUT { get; set; }
        public double? TEMPIN { get; set; }
        public double? TEMPOUT { get; set; }
        public double? RESERVED { get; set; }
        public double? ACTPORDER { get; set; }
        public double? RECEIVED { get; set; }
        public double? ACTPRODIN { get; set; }
        public double? ACTOTHERIN { get; set; }
        public double? ACTSORDER { get; set; }
        public double? SHIPPED { get; set; }
        public double? ACTWASTE { get; set; }
        public double? ACTOTHEROUT { get; set; }
        public double? TRANSFERRED { get; set; }
        public double? AVGVALUE { get; set; }
        public double? AVGCURRVAL { get; set; }
        public double? PURAMNT { get; set; }
        public double? PURCASH { get; set; }
        public double? PURCURR { get; set; }
        public double? SALAMNT { get; set; }
        public double? SALCASH { get; set; }
        public double? SALCURR { get; set; }
        /// <summary>
        /// LASTTRDATE is the only date property here; it is null until assigned and is stored as
        /// NULL.
        /// </summary>
        public DateTime? LASTTRDATE { get; set; }
        /// <summary>
        /// ONHAND is its own column and is not worked out from RECEIVED, SHIPPED or the other
        /// quantities, so changing those here leaves ONHAND unchanged.
        /// </summary>
        public double? ONHAND { get; set; }
        public double? ACTWHOUSEIN { get; set; }
        public double? ACTWHOUSEOUT { get; set; }
        public double? COUNTADD { get; set; }
        public double? COUNTDEC { get; set; }
        public double? DISTRESERVED { get; set; }
        public double? ONVEHICLE { get; set; }
        public int? VARIANTREF { get; set; }
        public double? PLNRSRVPRODIN { get; set; }
        public double? PLNRSRVPRODOUT { get; set; }
        public double? PLNRSRVWHOUSEIN { get; set; }
        public double? PLNRSRVWHOUSEOUT { get; set; }
    }
}
