/*
 * Records customer points and spends them. A spend goes across the customer's point entries in
 * list order, adding one TBL_CARI_PUAN_HAREKET per entry it draws from. It then reloads the usable
 * points from BLL_VIEW_CARI_PUAN.
 */
using VELRILOR.Base;
using VELRILOR.View;
using DRANOREL;
using System;
using System.Collections.Generic;

namespace VELRILOR.Business
{
    public class BLL_CARI_PUAN:BllBaseAbstract<TBL_CARI_PUAN>
    {
        public void CariPuanEkle(TBL_CARI_PUAN puan)
        {
            new BLL_CARI_PUAN().Add(puan);
        }

        /// <summary>
        /// Example: entries with KALAN_PUAN 30 and 50 and a spend of 60 write movements of 30 and
        /// 30. The loop then stops once the total reaches 60.
        /// </summary>
        public List<VW_CARI_PUAN> CariPuanHarca(int cariID,List<VW_CARI_PUAN> cariPuanListesi, double harcanacakPuan)
        {
            double harcanacakPuanSabit = harcanacakPuan;
            List<VW_CARI_PUAN> kalanCariPuanListesi = new List<VW_CARI_PUAN>();

            double toplamHarcananPuan = 0;
            foreach (VW_CARI_PUAN cariPuan in cariPuanListesi)
            {
                // The amount still to spend is recomputed from the fixed total each pass. This
                // keeps the last entry from being charged more than what remains.
                harcanacakPuan = harcanacakPuanSabit-toplamHarcananPuan;
                double fark = (double)cariPuan.KALAN_PUAN - harcanacakPuan;
                
                if(fark < 0)
                {
                    fark = (double)cariPuan.KALAN_PUAN;
                }
                else if(fark >= 0)
                {
                    fark = harcanacakPuan;
                }

                // An entry with no remaining points gives fark 0 and ends the loop, even when
                // later entries still hold points.
                if (fark > 0 && toplamHarcananPuan < harcanacakPuanSabit)
                {
                    TBL_CARI_PUAN_HAREKET harcama = new TBL_CARI_PUAN_HAREKET();
                    harcama.AKTIF = true;
                    harcama.CARI_PUAN_ID = cariPuan.ID;
                    harcama.KULLANILAN_PUAN = fark;
                    harcama.TARIH = DateTime.Now;
                    new BLL_CARI_PUAN_HAREKET().Add(harcama);
                }
                else
                {
                    break;
                }

                toplamHarcananPuan = toplamHarcananPuan + fark;
            }

            // The returned list comes from the database after the writes; the passed-in list is
            // not updated.
            kalanCariPuanListesi = new BLL_VIEW_CARI_PUAN().KullanilabilirPuanListesi(cariID);

            return kalanCariPuanListesi;
        }



    }
}
