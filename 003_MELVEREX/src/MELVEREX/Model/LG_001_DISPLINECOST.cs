/*
 * Maps a table of cost rows to an EF6 entity with the same layout as one prefixed cost group in
 * LG_001_DISPLINE. Each row has a COSTTYPE, six costs and their RP counterparts, and ten numbered
 * overhead columns for each.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public class LG_001_DISPLINECOST
    {
        /// <summary>
        /// Only the int key LOGICALREF is non-nullable. PRODORDREF, DISPLINEREF and PRDREF are
        /// plain ints with no navigation properties, so EF enforces no link to other rows.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }

        public int? PRODORDREF { get; set; }

        public int? DISPLINEREF { get; set; }

        public int? PRDREF { get; set; }

        /// <summary>
        /// The allowed COSTTYPE values are not defined in this class. TOTALCOST is stored rather
        /// than summed from the other costs, so writers must keep it consistent.
        /// </summary>
        public short? COSTTYPE { get; set; }

        public double? MATERIALCOST { get; set; }

        public double? EQUIPTCOST { get; set; }

        public double? WSCOST { get; set; }

        public double? LABORCOST { get; set; }

        public double? OVERHCOST { get; set; }

        public double? TOTALCOST { get; set; }

        public double? MATERIALRPCOST { get; set; }

        public double? EQUIPTRPCOST { get; set; }

        public double? WSRPCOST { get; set; }

        public double? LABORRPCOST { get; set; }

        public double? OVERHRPCOST { get; set; }

        public double? TOTALRPCOST { get; set; }

        public double? OVERHCOSTG1 { get; set; }

        public double? OVERHCOSTG2 { get; set; }

        public double? OVERHCOSTG3 { get; set; }

        public double? OVERHCOSTG4 { get; set; }

        public double? OVERHCOSTG5 { get; set; }

        public double? OVERHCOSTG6 { get; set; }

        public double? OVERHCOSTG7 { get; set; }

        public double? OVERHCOSTG8 { get; set; }

        public double? OVERHCOSTG9 { get; set; }

        public double? OVERHCOSTG10 { get; set; }

        public double? OVERHRPCOSTG1 { get; set; }

        public double? OVERHRPCOSTG2 { get; set; }

        public double? OVERHRPCOSTG3 { get; set; }

        public double? OVERHRPCOSTG4 { get; set; }

        public double? OVERHRPCOSTG5 { get; set; }

        public double? OVERHRPCOSTG6 { get; set; }

        public double? OVERHRPCOSTG7 { get; set; }

        public double? OVERHRPCOSTG8 { get; set; }

        public double? OVERHRPCOSTG9 { get; set; }

        public double? OVERHRPCOSTG10 { get; set; }
    }
}
