/*
 * A day-end report group: a parent category, its nullable line total, and the child rows listed
 * under it.
 */
using System;
using System.Collections.Generic;

namespace DRANOREL.Entity
{
    public class RPR_GUNSONU_KATEGORI_RAPORLARI
    {
        public int PARENT_KATEGORI_ID { get; set; }
        public string PARENT_KATEGORI_ADI { get; set; }
        public Nullable<decimal> SIPARIS_DETAY_TUTAR { get; set; }
        public List<VW_RPR_SIPARIS_DETAY_GUN_SONU> CHILDREN { get; set; }
    }
}
