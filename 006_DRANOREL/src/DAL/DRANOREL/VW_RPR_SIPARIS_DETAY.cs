using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DRANOREL
{
    public class VW_RPR_SIPARIS_DETAY
    {
        /// <summary>
        /// ID_0 
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// SIPARIS_ID_1 Nullable field
        /// </summary>
        public int? SIPARIS_ID { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_MIKTAR_2 Nullable field
        /// </summary>
        public double? SIPARIS_DETAY_MIKTAR { get; set; }


        /// <summary>
        /// URUN_BIRIM_ID_3 Nullable field
        /// </summary>
        public int? URUN_BIRIM_ID { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_BIRIM_FIYAT_4 Nullable field
        /// </summary>
        public decimal? SIPARIS_DETAY_BIRIM_FIYAT { get; set; }

        /// <summary>
        /// KDV_5 Nullable field
        /// </summary>
        public byte? KDV { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_TUTAR_6 Nullable field
        /// </summary>
        public decimal? SIPARIS_DETAY_TUTAR { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_ACIKLAMA_7 
        /// </summary>
        public string SIPARIS_DETAY_ACIKLAMA { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_SATIR_OZEL_ACIKLAMA_8 
        /// </summary>
        public string SIPARIS_DETAY_SATIR_OZEL_ACIKLAMA { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_SIPARIS_SAHIBI_9 
        /// </summary>
        public string SIPARIS_DETAY_SIPARIS_SAHIBI { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_URUN_SECENEGI_10 
        /// </summary>
        public string SIPARIS_DETAY_URUN_SECENEGI { get; set; }

        /// <summary>
        /// ANA_BIRIM_DEGER_11 Nullable field
        /// </summary>
        public double? ANA_BIRIM_DEGER { get; set; }

        /// <summary>
        /// BIRIM_DEGER_12 Nullable field
        /// </summary>
        public double? BIRIM_DEGER { get; set; }

        /// <summary>
        /// BOLGE_ID_13 Nullable field
        /// </summary>
        public int? BOLGE_ID { get; set; }

        /// <summary>
        /// BOLUM_ID_14 Nullable field
        /// </summary>
        public int? BOLUM_ID { get; set; }

        /// <summary>
        /// TANIMLANAN_SURE_15 Nullable field
        /// </summary>
        public double? TANIMLANAN_SURE { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_DURUM_ID_16 Nullable field
        /// </summary>
        public byte? SIPARIS_DETAY_DURUM_ID { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ID_17 Nullable field
        /// </summary>
        public int? SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ID { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_DURUM_DEGISTIREN_KULLANICI_ID_18 Nullable field
        /// </summary>
        public int? SIPARIS_DETAY_DURUM_DEGISTIREN_KULLANICI_ID { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_HAZIRLAYAN_KULLANICI_ID_19 Nullable field
        /// </summary>
        public int? SIPARIS_DETAY_HAZIRLAYAN_KULLANICI_ID { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_SERVIS_EDEN_KULLANICI_ID_20 Nullable field
        /// </summary>
        public int? SIPARIS_DETAY_SERVIS_EDEN_KULLANICI_ID { get; set; }

        /// <summary>
        /// HAZIRLAYAN_ADI_SOYADI_21 
        /// </summary>
        public string HAZIRLAYAN_ADI_SOYADI { get; set; }

        /// <summary>
        /// SERVIS_EDEN_KULLANICI_ADI_22 
        /// </summary>
        public string SERVIS_EDEN_KULLANICI_ADI { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_ISLEM_TARIHI_23 Nullable field
        /// </summary>
        public DateTime? SIPARIS_DETAY_ISLEM_TARIHI { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_SILINME_TARIHI_24 Nullable field
        /// </summary>
        public DateTime? SIPARIS_DETAY_SILINME_TARIHI { get; set; }

        /// <summary>
        /// GUNLUK_SIPARIS_NO_25 Nullable field
        /// </summary>
        public int? GUNLUK_SIPARIS_NO { get; set; }

        /// <summary>
        /// FIS_NO_26 
        /// </summary>
        public string FIS_NO { get; set; }

        /// <summary>
        /// CARI_ID_27 Nullable field
        /// </summary>
        public int? CARI_ID { get; set; }

        /// <summary>
        /// UNVAN_28 
        /// </summary>
        public string UNVAN { get; set; }

        /// <summary>
        /// SIPARIS_TURU_29 
        /// </summary>
        public string SIPARIS_TURU { get; set; }

        /// <summary>
        /// KAYNAK_REF_30 Nullable field
        /// </summary>
        public int? KAYNAK_REF { get; set; }

        /// <summary>
        /// SIPARIS_TIP_31 Nullable field
        /// </summary>
        public byte? SIPARIS_TIP { get; set; }

        /// <summary>
        /// SIPARIS_DURUM_ID_32 Nullable field
        /// </summary>
        public byte? SIPARIS_DURUM_ID { get; set; }

        /// <summary>
        /// KISI_SAYISI_33 Nullable field
        /// </summary>
        public int? KISI_SAYISI { get; set; }

        /// <summary>
        /// SIPARIS_TOPLAM_34 Nullable field
        /// </summary>
        public decimal? SIPARIS_TOPLAM { get; set; }

        /// <summary>
        /// SIPARIS_TOPLAM_KDV_35 Nullable field
        /// </summary>
        public decimal? SIPARIS_TOPLAM_KDV { get; set; }

        /// <summary>
        /// SIPARIS_TOPLAM_ISKONTO_36 Nullable field
        /// </summary>
        public decimal? SIPARIS_TOPLAM_ISKONTO { get; set; }

        /// <summary>
        /// SIPARIS_TOPLAM_IKRAM_37 Nullable field
        /// </summary>
        public decimal? SIPARIS_TOPLAM_IKRAM { get; set; }

        /// <summary>
        /// SIPARIS_TOPLAM_ARA_38 Nullable field
        /// </summary>
        public decimal? SIPARIS_TOPLAM_ARA { get; set; }

        /// <summary>
        /// SIPARIS_TOPLAM_GENEL_39 Nullable field
        /// </summary>
        public decimal? SIPARIS_TOPLAM_GENEL { get; set; }

        /// <summary>
        /// SIPARIS_ACILIS_SAATI_40 Nullable field
        /// </summary>
        public DateTime? SIPARIS_ACILIS_SAATI { get; set; }

        /// <summary>
        /// SIPARIS_KAPANIS_SAATI_41 Nullable field
        /// </summary>
        public DateTime? SIPARIS_KAPANIS_SAATI { get; set; }

        /// <summary>
        /// SIPARIS_BASLATAN_PERSONEL_ID_42 Nullable field
        /// </summary>
        public int? SIPARIS_BASLATAN_PERSONEL_ID { get; set; }

        /// <summary>
        /// SIPARIS_SONLANDIRAN_PERSONEL_ID_43 Nullable field
        /// </summary>
        public int? SIPARIS_SONLANDIRAN_PERSONEL_ID { get; set; }

        /// <summary>
        /// REZERVE_EDEN_44 
        /// </summary>
        public string REZERVE_EDEN { get; set; }

        /// <summary>
        /// SIPARIS_BASLIK_SIPARIS_SAHIBI_45 
        /// </summary>
        public string SIPARIS_BASLIK_SIPARIS_SAHIBI { get; set; }

        /// <summary>
        /// GUN_TARIHI_46 Nullable field
        /// </summary>
        public DateTime? GUN_TARIHI { get; set; }

        /// <summary>
        /// BOLGE_ADI_47 
        /// </summary>
        public string BOLGE_ADI { get; set; }

        /// <summary>
        /// BOLUM_ADI_48 
        /// </summary>
        public string BOLUM_ADI { get; set; }

        /// <summary>
        /// URUN_ADI_49 
        /// </summary>
        public string URUN_ADI { get; set; }

        /// <summary>
        /// URUN_RESIM_50 
        /// </summary>
        public string URUN_RESIM { get; set; }

        /// <summary>
        /// URUN_ID_51 
        /// </summary>
        public int URUN_ID { get; set; }

        /// <summary>
        /// BIRIM_ADI_52 
        /// </summary>
        public string BIRIM_ADI { get; set; }

        /// <summary>
        /// KATEGORI_ADI_53 
        /// </summary>
        public string KATEGORI_ADI { get; set; }

        /// <summary>
        /// KATEGORI_ID_54 
        /// </summary>
        public int KATEGORI_ID { get; set; }

        /// <summary>
        /// KATEGORI_RESIM_55 
        /// </summary>
        public string KATEGORI_RESIM { get; set; }

        /// <summary>
        /// MASA_ID_56 
        /// </summary>
        public int MASA_ID { get; set; }

        /// <summary>
        /// MASA_ADI_57 
        /// </summary>
        public string MASA_ADI { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ADSOYAD_58 
        /// </summary>
        public string SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ADSOYAD { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_DURUM_DEGISTIREN_KULLANICI_ADSOYAD_59 
        /// </summary>
        public string SIPARIS_DETAY_DURUM_DEGISTIREN_KULLANICI_ADSOYAD { get; set; }

        /// <summary>
        /// SIPARIS_BASLIK_DURUM_ADI_60 
        /// </summary>
        public string SIPARIS_BASLIK_DURUM_ADI { get; set; }

        /// <summary>
        /// SIPARIS_DETAY_DURUM_ADI_61 
        /// </summary>
        public string SIPARIS_DETAY_DURUM_ADI { get; set; }

        /// <summary>
        /// INDIRIM_TUTARI_62 Nullable field
        /// </summary>
        public decimal? INDIRIM_TUTARI { get; set; }

        /// <summary>
        /// ODENEN_TOPLAM_63
        /// </summary>
        public double ODENEN_TOPLAM { get; set; }

        /// <summary>
        /// SATIR_GENEL_TOPLAM_64 Nullable field
        /// </summary>
        public decimal? SATIR_GENEL_TOPLAM { get; set; }
    }
}
