/*
 * Plain data holder for one line record with no methods. It has a non-null int key, nullable int
 * references such as BATCHREF and ITEMREF, and nullable double values, so no total is derived from
 * the other fields.
 */
using System;

namespace MELVEREX.Model
{
    public class LG_001_01_INVENVALLN
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> BATCHREF { get; set; }
        /// <summary>
        /// LINENR is a short, so it ranges from -32768 to 32767. An unchecked cast of the int 40000
        /// wraps to -25536.
        /// </summary>
        public Nullable<short> LINENR { get; set; }
        public Nullable<int> ITEMREF { get; set; }
        public Nullable<int> VARIANTREF { get; set; }
        public Nullable<int> UOMREF { get; set; }
        public Nullable<int> USREF { get; set; }
        /// <summary>
        /// UINFO1 to UINFO8 are eight independent nullable doubles, and no relation between them is
        /// enforced here.
        /// </summary>
        public Nullable<double> UINFO1 { get; set; }
        public Nullable<double> UINFO2 { get; set; }
        public Nullable<double> UINFO3 { get; set; }
        public Nullable<double> UINFO4 { get; set; }
        public Nullable<double> UINFO5 { get; set; }
        public Nullable<double> UINFO6 { get; set; }
        public Nullable<double> UINFO7 { get; set; }
        public Nullable<double> UINFO8 { get; set; }
        public Nullable<double> INVTURNOVER { get; set; }
        public Nullable<double> INVENAMOUNT { get; set; }
        public Nullable<double> INVENPRICE { get; set; }
        /// <summary>
        /// INVENTOTAL is stored, not computed: nothing here multiplies INVENAMOUNT by INVENPRICE.
        /// The three values can therefore disagree unless whoever writes them sets all three
        /// together.
        /// </summary>
        public Nullable<double> INVENTOTAL { get; set; }
        public Nullable<double> SALESPRICE { get; set; }
        public Nullable<double> LASTSPRICE { get; set; }
        public Nullable<double> FIFOCOST { get; set; }
        public Nullable<double> LIFOCOST { get; set; }
        public Nullable<double> USERPRICE { get; set; }
        public Nullable<double> VALUETOTAL { get; set; }
        public Nullable<double> VALUEDEC { get; set; }
        public Nullable<double> VALUEINC { get; set; }
        public Nullable<int> DEBITACCREF { get; set; }
        public Nullable<int> CREDITACCREF { get; set; }
    }
}
