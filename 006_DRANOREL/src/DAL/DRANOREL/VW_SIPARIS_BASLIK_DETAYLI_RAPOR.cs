/*
 * Holds one row of a report view as settable properties, with no behaviour, no shared state and no
 * [Table] attribute, so its binding comes from outside the class.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DRANOREL
{
    public class VW_SIPARIS_BASLIK_DETAYLI_RAPOR
    {
        public int ID { get; set; }
        public Nullable<int> GUNLUK_SIPARIS_NO { get; set; }
        public Nullable<System.DateTime> GUN_TARIHI { get; set; }
        public Nullable<int> CARI_ID { get; set; }
        public Nullable<int> SIPARIS_SAHIBI_CARI_ID { get; set; }
        public string SIPARIS_SAHIBI_CARI_UNVAN { get; set; }
        public string SIPARIS_TURU { get; set; }
        public string SIPARIS_DURUM_ADI { get; set; }
        public string SIPARIS_ACIKLAMASI { get; set; }
        public Nullable<decimal> YS_ORDER_ID { get; set; }
        public string GY_ORDER_ID { get; set; }
        public Nullable<int> KISI_SAYISI { get; set; }
        public Nullable<System.DateTime> ACILIS_SAATI { get; set; }
        public Nullable<System.DateTime> KAPANIS_SAATI { get; set; }
        public string TASIMAYI_ALAN_KURYE_ADI_SOYADI { get; set; }
        public string OLUSTURAN_PERSONEL { get; set; }
        public string MASA_ADI { get; set; }
        public string ADRES { get; set; }
        /// <summary>
        /// TUTAR, INDIRIM, ODENEN_TUTAR and TOPLAM_INDIRIM arrive as separate nullable decimals,
        /// and the class derives nothing from them. Any total or balance must be computed by the
        /// caller, with null handled explicitly, because decimal arithmetic with a null operand
        /// yields null.
        /// </summary>
        public Nullable<decimal> TUTAR { get; set; }
        public Nullable<decimal> INDIRIM { get; set; }
        public Nullable<decimal> ODENEN_TUTAR { get; set; }
        public Nullable<decimal> TOPLAM_INDIRIM { get; set; }
        public Nullable<byte> PAKET_ODEME_TIPI { get; set; }
        public string PAKET_ODEME_TERCIHI { get; set; }
        public string PAKETLEME_TIPI { get; set; }
    }
}
