/*
 * Holds one supply row for an ITEMREF, giving a SUPPLYTYPE, PRIORITY and LINENR, an optional
 * CLIENTREF or TRADINGGRP, quantity limits, lead times, packaging and variant references, and
 * customer or supplier code, name and barcode strings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_SUPPASGN
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        public int? ITEMREF { get; set; }
        public short? SUPPLYTYPE { get; set; }
        public short? PRIORITY { get; set; }
        public short? LINENR { get; set; }
        public int? CLIENTREF { get; set; }
        [StringLength(17)]
        public string TRADINGGRP { get; set; }
        public short? CLCARDTYPE { get; set; }
        public short? KKKCHECK { get; set; }
        public double? LEADTIME { get; set; }
        /// <summary>
        /// MAXQUANTITY and MINQUANTITY are independent double? values; the class does not check
        /// that the minimum stays at or below the maximum, so a minimum of 10 with a maximum of 5
        /// is stored as given.
        /// </summary>
        public double? MAXQUANTITY { get; set; }
        public double? MINQUANTITY { get; set; }
        public DateTime? BEGDATE { get; set; }
        public short? SPECIALIZED { get; set; }
        [StringLength(25)]
        public string ICUSTSUPCODE { get; set; }
        [StringLength(51)]
        public string ICUSTSUPNAME { get; set; }
        public double? QTYDEPLEADTIME { get; set; }
        public int? PACKETREF { get; set; }
        public double? PACKAGINGAMNT { get; set; }
        public int? PACKAGINGUOMREF { get; set; }
        public short? PACKETUSETYPE { get; set; }
        public double? ORDPERC { get; set; }
        public short? ORDFREQ { get; set; }
        public int? VARIANTREF { get; set; }
        [StringLength(25)]
        public string ICUSTSUPBARCODE { get; set; }
    }
}
