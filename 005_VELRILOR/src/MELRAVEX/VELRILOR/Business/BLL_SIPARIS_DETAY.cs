/*
 * Handles order detail rows: it marks chosen rows as prepared or served, lists the rows of a
 * table's active orders, spreads a general discount over unpaid line amounts, and removes campaign
 * effects from an order. Reads go through GetAll on new BLL instances. Writes go through
 * EFBatchOperation UpdateAll on a new MELRAVEXEntities context built from BaseRepository.conStr,
 * or through Delete and Update. GenelIndirimUygula runs its reads and batch updates inside one
 * TransactionScope, which rolls back unless Complete is reached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Entity;
using System.Linq.Expressions;
using DRANOREL;
using VELRILOR.View;
using VELRILOR;
using EntityFramework.Utilities;

namespace VELRILOR.Business
{
    public class BLL_SIPARIS_DETAY : BllBaseAbstract<TBL_SIPARIS_DETAY>
    {
        /// <summary>
        /// Moves the given detail rows to status hazirServisDurum and stamps the user and the
        /// current time. Status 1 fills the preparer fields; any other value fills the server
        /// fields. Returns true once the batch updates have run.
        /// </summary>
        public bool SiparisHazirServis(List<long> siparisDetayIDList, byte hazirServisDurum, int kullaniciID)
        {

            MELRAVEXEntities context = new MELRAVEXEntities(BaseRepository.conStr);

            bool sonuc = false;

            // Only rows whose current status is below the target are loaded, so no row moves
            // backwards or is stamped again; for example, target 1 skips rows already at 1 or 2.
            List<TBL_SIPARIS_DETAY> detaysList = new BLL_SIPARIS_DETAY().GetAll(x => siparisDetayIDList.Contains(x.ID) && x.HAZIR_SERVIS_DURUM < hazirServisDurum).ToList();

            //Tüm objelerimize hazırlanma durumunu set ediyoruz.
            //Bundan sonra toplu olarak db ye göndereceğiz.
            for (int i = 0; i < detaysList.Count; i++)
            {
                detaysList[i].HAZIR_SERVIS_DURUM = hazirServisDurum;

                if (hazirServisDurum == 1)
                {
                    detaysList[i].HAZIRLAYAN_KULLANICI_ID = kullaniciID;
                    detaysList[i].HAZIRLANMA_TARIHI = DateTime.Now;
                }
                else
                {
                    detaysList[i].SERVIS_EDEN_KULLANICI_ID = kullaniciID;
                    detaysList[i].SERVIS_TARIHI = DateTime.Now;
                }
                
            }


            // Each UpdateAll writes a single column for all loaded rows. Together the five calls
            // save every field the loop may set, and fields the loop did not touch are written
            // back with their loaded values.
            EFBatchOperation.For(context, context.TBL_SIPARIS_DETAY).UpdateAll(detaysList, x => x.ColumnsToUpdate(c => c.HAZIR_SERVIS_DURUM));
            EFBatchOperation.For(context, context.TBL_SIPARIS_DETAY).UpdateAll(detaysList, x => x.ColumnsToUpdate(c => c.HAZIRLANMA_TARIHI));
            EFBatchOperation.For(context, context.TBL_SIPARIS_DETAY).UpdateAll(detaysList, x => x.ColumnsToUpdate(c => c.SERVIS_TARIHI));
            EFBatchOperation.For(context, context.TBL_SIPARIS_DETAY).UpdateAll(detaysList, x => x.ColumnsToUpdate(c => c.HAZIRLAYAN_KULLANICI_ID));
            EFBatchOperation.For(context, context.TBL_SIPARIS_DETAY).UpdateAll(detaysList, x => x.ColumnsToUpdate(c => c.SERVIS_EDEN_KULLANICI_ID));


            sonuc = true;




            if (hazirServisDurum == 2)
            {
                List<long> uretimeGirecekDetayIdList = detaysList.Select(a => a.ID).ToList();

                List<VW_SIPARIS_DETAY> uretimeGirecekDetaylar = new BLL_VIEW_SIPARIS_DETAY().GetAll(a => uretimeGirecekDetayIdList.Contains(a.ID)).ToList();

            }

            return sonuc;
        }

        /// <summary>
        /// Collects the IDs of the table's active order headers and returns every detail row whose
        /// SIPARIS_ID is one of them.
        /// </summary>
        public List<TBL_SIPARIS_DETAY> MasaBazliSiparisDetaylari(int masaID)
        {
            List<int> siparisIDList = new BLL_VIEW_AKTIF_SIPARISLER().AktifSiparisBaslikListesiMasaBazli(masaID).Select(a => a.ID).ToList();

            return new BLL_SIPARIS_DETAY().GetAll(a=>siparisIDList.Contains(a.SIPARIS_ID.Value)).ToList();
        }

        /// <summary>
        /// siparisID &gt; 0 targets only that order; otherwise every active order of masaID is
        /// targeted. indirimTuru 2 treats indirimDegeri as an amount shared across orders in
        /// proportion to their unpaid totals; any other value treats it as a percent.
        /// </summary>
        public void GenelIndirimUygula(int indirimTuru, decimal indirimDegeri, int siparisID, int masaID, List<VW_SIPARIS_DETAY> indirimUygulanacakSiparisDetaylari)
        {

            using (System.Transactions.TransactionScope scope = new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Required))
            {


                MELRAVEXEntities context = new MELRAVEXEntities(BaseRepository.conStr);

                List<VW_SIPARIS_BASLIK_AKTIF> aktifSiparisBaslikViews = new List<VW_SIPARIS_BASLIK_AKTIF>();

                if (siparisID > 0)
                {
                    // Only the ID is filled because the headers are read only for their IDs below.
                    aktifSiparisBaslikViews.Add(new VW_SIPARIS_BASLIK_AKTIF { ID = siparisID });
                }
                else //ilgili masaya ait bütün siparişleri çekiyoruz
                {
                    aktifSiparisBaslikViews = new BLL_VIEW_AKTIF_SIPARISLER().AktifSiparisBaslikListesiMasaBazli(masaID); ;
                }


                List<int> siparisIDList = aktifSiparisBaslikViews.Select(a => a.ID).ToList();

                //list of order detail
                List<VW_SIPARIS_DETAY> aktifOlaySiparisDetayViews = new BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisIDList(siparisIDList).ToList();

                //genel toplam tutar
                decimal genelToplamTutar = aktifOlaySiparisDetayViews.Sum(a => decimal.Parse((a.MIKTAR - a.ODENEN_MIKTAR).ToString()) * a.BIRIM_FIYAT.Value); // ödenmemiş miktarlar * birim fiyatlar

                foreach (var aktifSiparisView in aktifSiparisBaslikViews)
                {

                    List<VW_SIPARIS_DETAY> indirimSiparisDetayViews = new List<VW_SIPARIS_DETAY>();

                    // When rows are passed in, every pass over the headers uses that same list,
                    // and genelToplamTutar is replaced by that list's own total, so the whole
                    // amount lands on those rows.
                    if (indirimUygulanacakSiparisDetaylari.Count > 0)
                    {
                        indirimSiparisDetayViews = indirimUygulanacakSiparisDetaylari;
                    }
                    else
                    {
                        indirimSiparisDetayViews = aktifOlaySiparisDetayViews.Where(a => a.SIPARIS_ID == aktifSiparisView.ID).ToList();
                    }

                    decimal toplamTutar = indirimSiparisDetayViews.Sum(a => decimal.Parse((a.MIKTAR - a.ODENEN_MIKTAR).ToString()) * a.BIRIM_FIYAT.Value); // ödenmemiş miktarlar * birim fiyatlar

                    if (indirimUygulanacakSiparisDetaylari.Count > 0)
                    {
                        genelToplamTutar = toplamTutar;
                    }

                    //uygulanacak indirim tutarı
                    decimal indirimTutari = 0;

                    // If nothing is unpaid overall, indirimTutari stays 0, so every row's discount
                    // below is set to 0.
                    if (genelToplamTutar > 0)
                    {
                        if (indirimTuru == 2) //tutar olarak
                        {
                            // For example, an amount of 50 with this order's unpaid 30 out of a
                            // general 100 gives 50 × 30 / 100 = 15.
                            indirimTutari = indirimDegeri * toplamTutar / genelToplamTutar; //(indirim değeri x grup toplam / genel toplam) ornek (50 x 30) / 100     

                        }
                        else //yüzde olarak 
                        {
                            // For example, 50 percent of an order total of 30 gives 30 × 50 / 100
                            // = 15.
                            indirimTutari = toplamTutar * indirimDegeri / 100; //(grup toplam x indirim değeri / 100 ) ornek (30x50)/100                            
                        }
                    }

                    List<long> siparisDetayIDList = indirimSiparisDetayViews.Select(b => b.ID).ToList();

                    //uygulanan indirim değerini dağıtıyoruz
                    List<TBL_SIPARIS_DETAY> tumDetaylar = new BLL_SIPARIS_DETAY().GetAll(a => siparisDetayIDList.Contains(a.ID)).ToList();


                    foreach (var sd in tumDetaylar)
                    {
                        VW_SIPARIS_DETAY detayView = indirimSiparisDetayViews.Where(a => a.ID == sd.ID).FirstOrDefault();

                        // Each row gets a share of indirimTutari in proportion to its unpaid
                        // amount, using the paid quantity from the matching view row. For example,
                        // a row with 10 unpaid units at price 2 (20) in a toplamTutar of 30, with
                        // a discount of 15, gets 20 × 15 / 30 = 10.
                        sd.UYGULANACAK_INDIRIM_TUTARI = toplamTutar != 0 ? sd.BIRIM_FIYAT * (decimal.Parse(sd.MIKTAR.ToString()) - decimal.Parse(detayView.ODENEN_MIKTAR.ToString())) * indirimTutari / toplamTutar : 0m;                        

                    }

                    // Writes only UYGULANACAK_INDIRIM_TUTARI, once per order pass, through the
                    // context opened inside the scope.
                    EntityFramework.Utilities.EFBatchOperation.For(context, context.TBL_SIPARIS_DETAY).UpdateAll(tumDetaylar, a => a.ColumnsToUpdate(b => b.UYGULANACAK_INDIRIM_TUTARI));


                }

                // Without this call the scope undoes the batch updates when it is disposed.
                scope.Complete();

            }
        }

        /// <summary>
        /// Undoes campaigns on the order. Rows with KAMPANYA_TURU 1 are deleted; rows with any
        /// other positive type keep their line, but their discount is set to 0 and saved one row at
        /// a time.
        /// </summary>
        public void UygulananKampanyalariSil(int siparisID)
        {
            List<TBL_SIPARIS_DETAY> detaylist = new BLL_SIPARIS_DETAY().GetAll(a => a.KAMPANYA_TURU > 0 && a.SIPARIS_ID == siparisID).ToList();


            foreach (var uygulanacakSiparisDetay in detaylist)
            {
                if (uygulanacakSiparisDetay.KAMPANYA_TURU == 1) // 1 game ise sipariş detayı içinden silmemiz gerekiyor
                {
                    new BLL_SIPARIS_DETAY().Delete(uygulanacakSiparisDetay);
                }
                else //cihazlar için promosyon tutarı 0 yapılmalı
                {                    
                    uygulanacakSiparisDetay.UYGULANACAK_INDIRIM_TUTARI = 0;

                    new BLL_SIPARIS_DETAY().Update(uygulanacakSiparisDetay);
                }

            }


        }
}
}
