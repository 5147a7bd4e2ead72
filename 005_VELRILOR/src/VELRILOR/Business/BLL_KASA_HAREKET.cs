/*
 * Writes one cash-register movement and, when a customer is given, a matching customer movement
 * through BLL_CARIHAREKET.
 */
using VELRILOR.Base;
using DRANOREL;
using System;
using System.Linq;

namespace VELRILOR.Business
{
    public class BLL_KASA_HAREKET:BllBaseAbstract<TBL_KASA_HAREKET>
    {
        public void KasaHareketEkle(int cariID,int kasaID,decimal tutar, 
                                    string aciklama, short girisCikisDurum,
                                    int islemiYapanPersonelID,short odemeTuru)
        {
            // The first TBL_GUN_ISLEMLERI row supplies GUN_TARIHI, so at least one such row must
            // exist or the assignment below throws.
            TBL_GUN_ISLEMLERI gun = new BLL_GUN_ISLEMLERI().GetAll().FirstOrDefault();

            TBL_KASA_HAREKET kasaHar = new TBL_KASA_HAREKET();
            kasaHar.ACIKLAMA = aciklama;
            kasaHar.AKTIF = true;
            kasaHar.GIRIS_CIKIS_DURUMU = girisCikisDurum;
            kasaHar.ISLEMI_YAPAN_PERSONEL_ID = islemiYapanPersonelID;
            kasaHar.KASA_ID = kasaID;
            kasaHar.CARI_ID = cariID;
            kasaHar.TARIH = DateTime.Now;
            kasaHar.GUN_TARIHI = gun.GUN_TARIHI;
            kasaHar.SENK_DURUMU = 0;
            kasaHar.TUTAR = tutar;

            new BLL_KASA_HAREKET().Add(kasaHar);

            // A cariID of -1 means no customer, so only the cash movement is written.
            if (cariID!=-1)
            {
                // A cash girisCikisDurum of 0 becomes customer direction 1 and type 1; any other
                // value becomes direction 2 and type 0.
                short cariGirisCikisDurum = girisCikisDurum == 0 ? short.Parse("1") : short.Parse("2");
                short cariOdemeTuru = girisCikisDurum == 0 ? short.Parse("1") : short.Parse("0");

                // kasaHar.ID is read after Add and passed as the linked cash movement; the
                // trailing -1 is passed as is.
                new BLL_CARIHAREKET().CariHareketEkle(cariID, cariGirisCikisDurum, tutar, aciklama, cariOdemeTuru, islemiYapanPersonelID,odemeTuru,kasaHar.ID,-1);
            }
        }
    }
}
