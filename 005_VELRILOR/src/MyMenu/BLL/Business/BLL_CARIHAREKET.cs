/*
 * Creates one TBL_CARI_HAREKET row from the given values, marks it active, dates it now and saves
 * it through the inherited Add.
 */
using System;
using DRANOREL;
using Newtonsoft.Json;

namespace VELRILOR.Business
{
    public class BLL_CARIHAREKET : BllBaseAbstract<TBL_CARI_HAREKET>
    {
        /// <summary>
        /// kaynakRef fills KAYNAK_REF and Cari_Kaynak_Ref fills KAYNAK_CARI_REF. TARIH comes from
        /// the local clock, never from the caller.
        /// </summary>
        public void CariHareketEkle(int cariID, short islemTuru, decimal tutar, string aciklama, short girisCikis, int islemiYapanKullanici, int odemeTuru, int kaynakRef, int Cari_Kaynak_Ref)
        {
            TBL_CARI_HAREKET hareket = new TBL_CARI_HAREKET();
            hareket.ACIKLAMA = aciklama;
            hareket.AKTIF = true;
            hareket.CARIKART_ID = cariID;
            hareket.GIRIS_CIKIS = girisCikis;
            hareket.ISLEMI_YAPAN_KULLANICI_ID = islemiYapanKullanici;
            hareket.ISLEM_TURU_ID = islemTuru;
            hareket.TARIH = DateTime.Now;
            hareket.TUTAR = tutar;
            hareket.KAYNAK_REF = kaynakRef;
            hareket.KAYNAK_CARI_REF = Cari_Kaynak_Ref;
            hareket.ODEME_TIP_ID = odemeTuru;
            this.Add(hareket);
        }
    }
}
