namespace IXVERIO.Servis
{
    // The codes the service pages compare and write, under the names the page shards give them (the same
    // codes as VELRILOR's Enums and DRANOREL.Enum).

    // IslemSonucu.Sonuc
    public enum EnumCozum { Basarili = 1, Hata = 99 }

    public enum IslemSonuclari { Basarili = 1, HataliIslem = 99 }

    public enum WarningTypes { Error = 99 }

    // Manager notifications: one request is shown at once, several as a list.
    public enum eISLEM_SONUCU { BILDIRIM_DIREK_POPUP = 1, BILDIRIM_LISTE_OLARAK_GOSTERILIYOR = 2 }

    // TBL_SIPARIS_DETAY.DURUM_ID: 0 normal, 1 comp, 2 return, 4 void; 3 a void asked for
    // (MRC_SERVIS.OpSiparisDetaySilmeOnayiIste writes it).
    public enum EnumDurum { Aktif = 0, Iptal = 4 }

    public enum SiparisDetayDurum { SIPARIS_DETAY_NORMAL = 0, SIPARIS_DETAY_IKRAM_EDILDI = 1, SIPARIS_DETAY_IADE_EDILDI = 2, SIPARIS_DETAY_SILINDI = 4 }

    // MRC_SERVIS.OpSiparisDetayDurumDegistir: a line voided (4), or returned (2): a returned line goes back to
    // stock on a slip line of its own (BLL_LG_001_01_STLINE.StokHareketEkle takes DURUM_ID 2 as a return), which
    // OpSiparisDetayIkramEtGeriAl deletes when the return is taken back.
    public enum MusteriSiparisDurumuTipiEnum { Iptal = 4, Teslim = 2 }

    // A void (3), comp (5) or return (6) asked for, waiting for the manager: the codes TrafikController reads
    // for the same lists (7 is a timed game's line).
    public enum eSIPARIS_DETAY_DURUM { SILME_ISTEGI_YAPILDI = 3, IKRAM_ISTEGI_YAPILDI = 5, IADE_ISTEGI_YAPILDI = 6 }

    // TBL_SIPARIS_DETAY.YAZDIRMA_BILGISI (0: the kitchen printer has not printed it yet) and BILDIRIM_DURUMU.
    public enum EnumTrueFalse { False = 0 }

    public enum SiparisDetayYazilmaDurum { SIPARIS_DETAY_RESTORANDA_YAZILMADI = 0 }

    public enum MusteriSiparisYazdirmaBilgisiTipiEnum { Yazdirilmadi = 0 }

    public enum eBILDIRIM_DURUMU { ALINDI = 1 }

    // TBL_SIPARIS_BASLIK.SIPARIS_DURUM_ID: 1 open.
    public enum eSIPARIS_DURUM { ACIK = 1 }

    // TBL_URUN.URUN_TIP: goods sold as they are (Logo card type 1), as against 12, made from a recipe.
    public enum UrunTipiEnum { Normal = 1, MATERIAL = 1 }

    // TBL_URUN_FIYAT.FIYAT_TIP: 1 purchase price.
    public enum EnumUrunFiyatTip { Alis = 1 }

    // TBL_URUN_KATEGORI.PARENT_ID as the category screen posts it: 0 for a top category.
    public enum EnumUrunKategoriTipi { ANA_KATEGORI = 0 }

    // TBL_YAZICI.TIPI: 2 bill, 3 end of day, 4 entertainment slips.
    public enum eYAZICI_TIP { HESAP_FISI_YAZICI = 2, GUN_SONU_FISI_YAZICI = 3, EGLENCE_FISI_YAZICI = 4 }

    // TBL_CARI_HAREKET.ISLEM_TURU_ID: 4 purchase (BLL_LG_001_01_STFICHE.SatinAlmaFisiEkle).
    public enum IslemTuru { SATINALMA = 4 }

    // What TBL_KULLANICI(_YETKI).REFERANS_TIP names: a region (1) or a table (2).
    public enum ReferansTablo { BOLGE = 1, MASA = 2 }

    // TBL_KULLANICI.YETKI_GRUP of the groups that see every region (as BLL_VIEW_BOLGE: 1, 2, 4, 9, 11).
    public enum Yetkiler { YONETICI = 1, VALI = 2, MÜDÜR = 4, ADMIN = 9, DIREKTOR = 11 }
}
