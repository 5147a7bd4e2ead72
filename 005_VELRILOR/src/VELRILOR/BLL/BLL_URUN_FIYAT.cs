/*
 * Copies prices from TBL_URUN_FIYAT rows onto their linked TBL_URUN_BIRIM rows, and lists the ERP
 * identifiers that price rows carry.
 */
using System;
using System.Collections.Generic;
using DRANOREL;
using System.Linq;
using EntityFramework.Utilities;

namespace VELRILOR.Business
{
    public class BLL_URUN_FIYAT : BllBaseAbstract<TBL_URUN_FIYAT>
    {
        /// <summary>
        /// Only price rows that match both the priority and the price type, and that point to a
        /// unit, are used, so other price rows never overwrite unit prices.
        /// </summary>
        public void TopluUrunFiyatGuncelle(short oncelik, short fiyatTipi)
        {
            List<TBL_URUN_FIYAT> urunFiyatList = new BLL_URUN_FIYAT()
                .GetAll(a => a.ONCELIK == oncelik && a.FIYAT_TIP == fiyatTipi && a.URUN_BIRIM_ID != null)
                .ToList();
            List<int> urunBirimIdList = urunFiyatList.Select(a => a.URUN_BIRIM_ID.Value).ToList();
            List<TBL_URUN_BIRIM> guncellenekUrunBirimList = new BLL_URUN_BIRIM()
                .GetAll(a => urunBirimIdList.Contains(a.ID)).ToList();
            foreach (var guncellenekUrunBirim in guncellenekUrunBirimList)
            {
                // If several price rows share one unit ID, the first one in the loaded list wins.
                // For example, rows (unit 7, 10) and (unit 7, 12) set unit 7's FIYAT to 10.
                TBL_URUN_FIYAT urunFiyat = urunFiyatList.Where(a => a.URUN_BIRIM_ID == guncellenekUrunBirim.ID).FirstOrDefault();
                if (urunFiyat == null)
                {
                    continue;
                }
                else
                {
                    guncellenekUrunBirim.FIYAT = urunFiyat.FIYAT;
                }
            }

            var context = new MELRAVEXEntities(BaseRepository.conStr);

            // Writes only the FIYAT column of the loaded unit rows, in one batch.
            EFBatchOperation.For(context, context.TBL_URUN_BIRIM)
                .UpdateAll(guncellenekUrunBirimList, x => x.ColumnsToUpdate(c => c.FIYAT));
        }

        /// <summary>
        /// Keeps neither null nor empty ERP_ID values, and does not remove duplicates.
        /// </summary>
        public List<string> LogoErpOlanUrunFiyatlari()
        {
            List<string> erpList = new BLL_URUN_FIYAT().GetAll(a => a.ERP_ID != null && a.ERP_ID != "")
                .Select(a => a.ERP_ID).ToList();
            return erpList;
        }
    }
}
