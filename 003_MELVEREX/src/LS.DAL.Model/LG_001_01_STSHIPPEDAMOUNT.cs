/*
 * Entity class for LG_001_01_STSHIPPEDAMOUNT rows: key LOGICALREF, nullable TRANSREF and
 * ORDTRANSREF, and two nullable double amounts, with no behaviour.
 */
using System;

namespace MELVEREX.Model
{
    public class LG_001_01_STSHIPPEDAMOUNT
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> TRANSREF { get; set; }
        public Nullable<int> ORDTRANSREF { get; set; }
        public Nullable<double> SHIPPEDAMOUNT { get; set; }
        public Nullable<double> SHIPPEDRSRVAMT { get; set; }
    }
}
