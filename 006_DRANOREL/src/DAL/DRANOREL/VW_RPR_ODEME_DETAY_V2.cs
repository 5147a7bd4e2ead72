using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DRANOREL
{
    public class VW_RPR_ODEME_DETAY_V2
    {
        /// <summary>
        /// ID_0 
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// SIPARISDETAY_ID_1 Nullable field
        /// </summary>
        public long? SIPARISDETAY_ID { get; set; }

        /// <summary>
        /// ODENEN_MIKTAR_2 Nullable field
        /// </summary>
        public double? ODENEN_MIKTAR { get; set; }

        /// <summary>
        /// ODEME_TIP_ID_3 Nullable field
        /// </summary>
        public int? ODEME_TIP_ID { get; set; }

        /// <summary>
        /// ODEME_DETAY_BIRIM_FIYAT_4 Nullable field
        /// </summary>
        public decimal? ODEME_DETAY_BIRIM_FIYAT { get; set; }

        /// <summary>
        /// ODEME_DETAY_TUTAR_5 Nullable field
        /// </summary>
        public decimal? ODEME_DETAY_TUTAR { get; set; }

        /// <summary>
        /// INDIRIM_ORANI_6 Nullable field
        /// </summary>
        public double? INDIRIM_ORANI { get; set; }

        /// <summary>
        /// INDIRIM_TUTARI_7 Nullable field
        /// </summary>
        public decimal? INDIRIM_TUTARI { get; set; }

        /// <summary>
        /// ODEME_DETAY_NET_TUTAR_8 Nullable field
        /// </summary>
        public decimal? ODEME_DETAY_NET_TUTAR { get; set; }

        /// <summary>
        /// SIPARIS_ID_9 Nullable field
        /// </summary>
        public int? SIPARIS_ID { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_MIKTAR_10 Nullable field
        /// </summary>
        public double? SIPARIS_DETAY_MIKTAR { get; set; }

        /// <summary>
        /// URUN_BIRIM_ID_11 Nullable field
        /// </summary>
        public int? URUN_BIRIM_ID { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_BIRIM_FIYAT_12 Nullable field
        /// </summary>
        public decimal? SIPARIS_DETAY_BIRIM_FIYAT { get; set; }

        /// <summary>
        /// KDV_13 Nullable field
        /// </summary>
        public byte? KDV { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_TUTAR_14 Nullable field
        /// </summary>
        public decimal? SIPARIS_DETAY_TUTAR { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_ACIKLAMA_15 
        /// </summary>
        public string SIPARIS_DETAY_ACIKLAMA { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_URUN_SECENEGI_16 
        /// </summary>
        public string SIPARIS_DETAY_URUN_SECENEGI { get; set; }

        /// <summary>
        /// ANA_BIRIM_DEGER_17 Nullable field
        /// </summary>
        public double? ANA_BIRIM_DEGER { get; set; }

        /// <summary>
        /// BIRIM_DEGER_18 Nullable field
        /// </summary>
        public double? BIRIM_DEGER { get; set; }

        /// <summary>
        /// BOLGE_ID_19 Nullable field
        /// </summary>
        public int? BOLGE_ID { get; set; }

        /// <summary>
        /// BOLUM_ID_20 Nullable field
        /// </summary>
        public int? BOLUM_ID { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_DURUM_ID_21 Nullable field
        /// </summary>
        public byte? SIPARIS_DETAY_DURUM_ID { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ID_22 Nullable field
        /// </summary>
        public int? SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ID { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_DURUM_DEGISTIREN_KULLANICI_ID_23 Nullable field
        /// </summary>
        public int? SIPARIS_DETAY_DURUM_DEGISTIREN_KULLANICI_ID { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_ISLEM_TARIHI_24 Nullable field
        /// </summary>
        public DateTime? SIPARIS_DETAY_ISLEM_TARIHI { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_SILINME_TARIHI_25 Nullable field
        /// </summary>
        public DateTime? SIPARIS_DETAY_SILINME_TARIHI { get; set; }

        /// <summary>
        /// GUNLUK_SIPARIS_NO_26 Nullable field
        /// </summary>
        public int? GUNLUK_SIPARIS_NO { get; set; }

        /// <summary>
        /// FIS_NO_27 
        /// </summary>
        public string FIS_NO { get; set; }

        /// <summary>
        /// KAYNAK_REF_28 Nullable field
        /// </summary>
        public int? KAYNAK_REF { get; set; }

        /// <summary>
        /// SIPARIS_TIP_29 Nullable field
        /// </summary>
        public byte? SIPARIS_TIP { get; set; }

        /// <summary>
        /// SIPARIS_DURUM_ID_30 Nullable field
        /// </summary>
        public byte? SIPARIS_DURUM_ID { get; set; }

        /// <summary>
        /// KISI_SAYISI_31 Nullable field
        /// </summary>
        public int? KISI_SAYISI { get; set; }

        /// <summary>
        /// SIPARIS_TOPLAM_32 Nullable field
        /// </summary>
        public decimal? SIPARIS_TOPLAM { get; set; }

        /// <summary>
        /// SIPARIS_TOPLAM_KDV_33 Nullable field
        /// </summary>
        public decimal? SIPARIS_TOPLAM_KDV { get; set; }

        /// <summary>
        /// SIPARIS_TOPLAM_ISKONTO_34 Nullable field
        /// </summary>
        public decimal? SIPARIS_TOPLAM_ISKONTO { get; set; }

        /// <summary>
        /// SIPARIS_TOPLAM_IKRAM_35 Nullable field
        /// </summary>
        public decimal? SIPARIS_TOPLAM_IKRAM { get; set; }

        /// <summary>
        /// SIPARIS_TOPLAM_ARA_36 Nullable field
        /// </summary>
        public decimal? SIPARIS_TOPLAM_ARA { get; set; }

        /// <summary>
        /// SIPARIS_TOPLAM_GENEL_37 Nullable field
        /// </summary>
        public decimal? SIPARIS_TOPLAM_GENEL { get; set; }

        /// <summary>
        /// SIPARIS_ACILIS_SAATI_38 Nullable field
        /// </summary>
        public DateTime? SIPARIS_ACILIS_SAATI { get; set; }

        /// <summary>
        /// SIPARIS_KAPANIS_SAATI_39 Nullable field
        /// </summary>
        public DateTime? SIPARIS_KAPANIS_SAATI { get; set; }

        /// <summary>
        /// SIPARIS_BASLATAN_PERSONEL_ID_40 Nullable field
        /// </summary>
        public int? SIPARIS_BASLATAN_PERSONEL_ID { get; set; }

        /// <summary>
        /// SIPARIS_SONLANDIRAN_PERSONEL_ID_41 Nullable field
        /// </summary>
        public int? SIPARIS_SONLANDIRAN_PERSONEL_ID { get; set; }

        /// <summary>
        /// REZERVE_EDEN_42 
        /// </summary>
        public string REZERVE_EDEN { get; set; }

        /// <summary>
        /// GUN_TARIHI_43 Nullable field
        /// </summary>
        public DateTime? GUN_TARIHI { get; set; }

        /// <summary>
        /// ODEME_TIP_ADI_44 
        /// </summary>
        public string ODEME_TIP_ADI { get; set; }

        /// <summary>
        /// BOLGE_ADI_45 
        /// </summary>
        public string BOLGE_ADI { get; set; }

        /// <summary>
        /// BOLUM_ADI_46 
        /// </summary>
        public string BOLUM_ADI { get; set; }

        /// <summary>
        /// URUN_ADI_47 
        /// </summary>
        public string URUN_ADI { get; set; }

        /// <summary>
        /// URUN_RESIM_48 
        /// </summary>
        public string URUN_RESIM { get; set; }

        /// <summary>
        /// BIRIM_ADI_49 
        /// </summary>
        public string BIRIM_ADI { get; set; }

        /// <summary>
        /// KATEGORI_ADI_50 
        /// </summary>
        public string KATEGORI_ADI { get; set; }

        /// <summary>
        /// KATEGORI_ID_51 
        /// </summary>
        public int KATEGORI_ID { get; set; }

        /// <summary>
        /// KATEGORI_RESIM_52 
        /// </summary>
        public string KATEGORI_RESIM { get; set; }

        /// <summary>
        /// MASA_ADI_53 
        /// </summary>
        public string MASA_ADI { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ADSOYAD_54 
        /// </summary>
        public string SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ADSOYAD { get; set; }

        /// <summary>
        /// SILINEN_SIPARIS_TUTARI_55 Nullable field
        /// </summary>
        public decimal? SILINEN_SIPARIS_TUTARI { get; set; }

        /// <summary>
        /// ONAY_BEKLEYEN_SIPARIS_TUTARI_56 Nullable field
        /// </summary>
        public decimal? ONAY_BEKLEYEN_SIPARIS_TUTARI { get; set; }

        /// <summary>
        /// IKRAM_EDILEN_SIPARIS_TUTARI_57 Nullable field
        /// </summary>
        public decimal? IKRAM_EDILEN_SIPARIS_TUTARI { get; set; }

        /// <summary>
        /// IADE_EDILEN_SIPARIS_TUTARI_58 Nullable field
        /// </summary>
        public decimal? IADE_EDILEN_SIPARIS_TUTARI { get; set; }
    }
}
