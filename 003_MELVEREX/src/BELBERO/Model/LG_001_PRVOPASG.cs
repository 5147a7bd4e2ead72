/*
 * Holds one row of reference ints and three overlap values, keyed by LOGICALREF; the references
 * are plain int? fields with no navigation properties, so the calling code must resolve any
 * related rows.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_PRVOPASG
    {
        [System.ComponentModel.DataAnnotations.KeyAttribute()]
        public int LOGICALREF { get; set; }
        public System.Nullable<int> ROUTINGREF { get; set; }
        public System.Nullable<int> ROUTLINEREF { get; set; }
        public System.Nullable<int> LINEOPREF { get; set; }
        public System.Nullable<int> PREVOPREF { get; set; }
        public System.Nullable<double> OVERLAPPER { get; set; }
        public System.Nullable<short> OVERLAPTYPE { get; set; }
        public System.Nullable<double> OVERLAPAMNT { get; set; }
    }
}
