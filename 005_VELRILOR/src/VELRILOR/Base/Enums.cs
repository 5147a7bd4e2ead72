namespace VELRILOR
{
    // The codes the shop database uses, under the names the shards give them:
    // order line TBL_SIPARIS_DETAY.DURUM_ID: 0 normal, 1 comp, 2 return, 3 paid, 4 void, 5 transferred;
    // order header SIPARIS_DURUM_ID: 1-2 open, 3 closed, 5 closed open tab;
    // order type SIPARIS_TIP: 1 table, 2 delivery, 3 retail, 4 self-service;
    // TBL_MASA.DURUM_ID 3 occupied; PAKET_ODEME_TIPI / TBL_KASA.TUR_ID (SBT_KASA_TIP): 1 mobile, 2 cash,
    // 3 on account, 4 card; TBL_YAZICI.KAGIT_TIPI 1 = 50 mm, 2 = 75 mm; YETKI_GRUP 1 manager;
    // TBL_CARI_HAREKET.ISLEM_TURU_ID 3 sale on account, ODEME_TIP_ID -99 transfer.
    public enum STATUS { NORMAL = 0, IKRAM = 1, IADE = 2, ODEME_ALINMIS = 3, IPTAL = 4, AKTARILAN = 5 }

    public enum Enum_SDurum { IKRAM = 1, IADE = 2, IPTAL = 4 }

    public enum TBLSIPARISDURUM { ACIK = 0, IKRAM = 1, IADE = 2 }

    public enum DetayDurum { Taslak = 0 }

    public enum SiparisDetayDurumlari { NormalSiparis = 0, Ozet = 4 }

    public enum SiparisDurumu { Acik = 1, Kapali = 3 }

    public enum EnumSiparisDurumlari { AcikSiparis = 1 }

    public enum MasaDurumlari { AcikAlacakVar = 1, OdendiMobilHesapBekleniyor = 2 }

    public enum enmSiparisBaslikDurum { AcikAdisyon = 5, Beklemede = 2, Kapali = 3, Pending = 1 }

    public enum EnumHesapKapatilmaDurumu { Duzgun = 1, HataliKapatilma = 2 }

    public enum enmSiparisTipi { Masa = 1, Kurye = 2, AcikAdisyon = 3 }

    public enum TBLSIPARISTIP { SALON = 1, PAKET = 2, PERAKENDE = 3, SELF_SERVICE = 4 }

    public enum EnumSiparisTip { MASADA = 1, ADRES = 2, HIZLI_SATIS = 3, SELF_SERVIS = 4 }

    public enum SiparisTip { Özel = 0, Masa = 1, Paket = 2, Açık = 3 }

    public enum enmMasaDurum { Dolu = 3 }

    public enum enmPaketOdemeTipleri { Veresiye = 3 }

    public enum enmKasaTur { MazeretKasasi = 3 }

    public enum SBT_YZC_KAGIT_TIP { KOD_50MM = 1, KOD_75MM = 2 }

    public enum YetkiGrup { Yonetici = 1 }

    public enum enmCariHareketTipi { Borc = 3 }

    public enum ENUM_ISLEM_TURU { SATIS = 3 }

    public enum ENUM_ODEME_TIPLERI { AKTARIM = -99 }
}
