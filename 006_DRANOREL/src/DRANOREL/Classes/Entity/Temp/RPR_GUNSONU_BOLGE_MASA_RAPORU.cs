/*
 * A day-end report group: one region with its nullable total amount and the table rows listed
 * under it.
 */
using System;
using System.Collections.Generic;

namespace DRANOREL.Entity
{
    public class RPR_GUNSONU_BOLGE_MASA_RAPORU
    {
        public Nullable<int> BOLGE_ID { get; set; }
        public string BOLGE_ADI { get; set; }
        public Nullable<decimal> BOLGE_TOPLAM_TUTAR { get; set; }
        public List<VW_RPR_SIPARIS_DETAY_GUN_SONU> MASALAR { get; set; }
    }
}
