/*
 * Holds one record of nullable references, dates, totals and rates under an int key, with no
 * methods, strings or length rules. Its values are stored as given. Nothing here derives a total
 * from a rate or keeps the audit fields current, so any such value must be set from outside.
 */
using System;
using System.ComponentModel.DataAnnotations; using System.Data.Entity.ModelConfiguration;

namespace MELVEREX.Model
{
    
    public class LG_001_01_COLLCOMMPAYTR
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> COLLATCARDREF { get; set; }
        public Nullable<int> COLLATROLLREF { get; set; }
        public Nullable<int> COLLATTRNREF { get; set; }
        public Nullable<short> PERNR { get; set; }
        public Nullable<short> TRANSTYPE { get; set; }
        public Nullable<int> PARENTREF { get; set; }
        public Nullable<System.DateTime> DUEDATE { get; set; }
        public Nullable<System.DateTime> OPRDATE { get; set; }
        public Nullable<short> LINENR { get; set; }
        /// <summary>
        /// The three totals are independent nullable doubles. The class does not add them together,
        /// and a null in one does not make the others null.
        /// </summary>
        public Nullable<double> COMMISSIONTOTAL { get; set; }
        public Nullable<double> BSMVTOTAL { get; set; }
        public Nullable<double> STAMPTAXTOTAL { get; set; }
        public Nullable<int> BNFCHREF { get; set; }
        public Nullable<short> MODIFIED { get; set; }
        public Nullable<int> BNACCREF { get; set; }
        public Nullable<double> TRRATECR { get; set; }
        public Nullable<double> TRRATEACC { get; set; }
        public Nullable<double> EARLYINTRATE { get; set; }
        public Nullable<double> EARLYINTTOT { get; set; }
        public Nullable<double> LATEINTRATE { get; set; }
        public Nullable<double> LATEINTTOT { get; set; }
        /// <summary>
        /// As in the other record classes here, creation and modification times are split into a
        /// date and hour, minute and second shorts, each nullable.
        /// </summary>
        public Nullable<short> CAPIBLOCK_CREATEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_CREADEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDSEC { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_MODIFIEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDSEC { get; set; }
        public Nullable<short> SITEID { get; set; }
        /// <summary>
        /// The other classes here name this column ORGLOGICREF, but here it is spelled
        /// ORGLOGICALREF, so code shared across these types cannot use one property name.
        /// </summary>
        public Nullable<int> ORGLOGICALREF { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        public Nullable<short> DEVIR { get; set; }
    }
}
