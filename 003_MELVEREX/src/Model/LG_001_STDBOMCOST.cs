/*
 * Holds one row of standard cost figures for a STOCKREF, BOMREF and BOMREVREF within a PERIODREF
 * and FACTORYNR. Each cost kind appears three times, with LOCAL, TRCURR and REPCURR suffixes, and
 * the overhead kind repeats that triple for numbers 2 to 5 alongside matching formula strings. The
 * class only stores values: it neither sums the parts into the STDUNITCOST columns nor converts
 * between the three columns using REPORTRATE.
 */
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_STDBOMCOST
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        public short? FACTORYNR { get; set; }
        public int? PERIODREF { get; set; }
        public int? STOCKREF { get; set; }
        public int? BOMREF { get; set; }
        public int? BOMREVREF { get; set; }
        public double? REPORTRATE { get; set; }
        public short? CRTYPE { get; set; }
        /// <summary>
        /// TRCURRDATE is declared double?, not DateTime?, so a DateTime cannot be assigned to it
        /// directly and any conversion is left to the code that fills it.
        /// </summary>
        public double? TRCURRDATE { get; set; }
        public double? STDMTRCOSTLOCAL { get; set; }
        public double? STDMTRCOSTTRCURR { get; set; }
        public double? STDMTRCOSTREPCURR { get; set; }
        public double? STDLBRCOSTLOCAL { get; set; }
        public double? STDLBRCOSTTRCURR { get; set; }
        public double? STDLBRCOSTREPCURR { get; set; }
        public double? STDWSCOSTLOCAL { get; set; }
        public double? STDWSCOSTTRCURR { get; set; }
        public double? STDWSCOSTREPCURR { get; set; }
        public double? STDOVHDCOSTLOCAL { get; set; }
        public double? STDOVHDCOSTTRCURR { get; set; }
        public double? STDOVHDCOSTREPCURR { get; set; }
        /// <summary>
        /// Formula columns are plain strings capped at 121 characters; nothing here parses or
        /// evaluates them, so a 122-character formula fails validation but a malformed one does
        /// not.
        /// </summary>
        [StringLength(121)]
        public string OVHDCOSTFORMULA { get; set; }
        [StringLength(121)]
        public string OVHDCOSTREPFORMULA { get; set; }
        public double? STDUNITCOSTLOCAL { get; set; }
        public double? STDUNITCOSTTRCURR { get; set; }
        public double? STDUNITCOSTREPCURR { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        public int? VARIANTREF { get; set; }
        /// <summary>
        /// The unsuffixed overhead properties sit before numbers 2 to 5, giving five slots each for
        /// STDOVHDCOSTLOCAL, STDOVHDCOSTTRCURR, STDOVHDCOSTREPCURR and both formula families.
        /// </summary>
        public double? STDOVHDCOSTLOCAL2 { get; set; }
        public double? STDOVHDCOSTLOCAL3 { get; set; }
        public double? STDOVHDCOSTLOCAL4 { get; set; }
        public double? STDOVHDCOSTLOCAL5 { get; set; }
        public double? STDOVHDCOSTTRCURR2 { get; set; }
        public double? STDOVHDCOSTTRCURR3 { get; set; }
        public double? STDOVHDCOSTTRCURR4 { get; set; }
        public double? STDOVHDCOSTTRCURR5 { get; set; }
        public double? STDOVHDCOSTREPCURR2 { get; set; }
        public double? STDOVHDCOSTREPCURR3 { get; set; }
        public double? STDOVHDCOSTREPCURR4 { get; set; }
        public double? STDOVHDCOSTREPCURR5 { get; set; }
        [StringLength(121)]
        public string OVHDCOSTFORMULA2 { get; set; }
        [StringLength(121)]
        public string OVHDCOSTFORMULA3 { get; set; }
        [StringLength(121)]
        public string OVHDCOSTFORMULA4 { get; set; }
        [StringLength(121)]
        public string OVHDCOSTFORMULA5 { get; set; }
        [StringLength(121)]
        public string OVHDCOSTREPFORMULA2 { get; set; }
        [StringLength(121)]
        public string OVHDCOSTREPFORMULA3 { get; set; }
        [StringLength(121)]
        public string OVHDCOSTREPFORMULA4 { get; set; }
        [StringLength(121)]
        public string OVHDCOSTREPFORMULA5 { get; set; }
    }
}
