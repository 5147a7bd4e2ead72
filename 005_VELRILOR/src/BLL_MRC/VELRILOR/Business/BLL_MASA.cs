/*
 * Manages table records and the order headers and order lines tied to them, using the generic
 * GetAll, Add and Update of BllBaseAbstract. Tables move between DURUM_ID values: creation and
 * emptying write 1, reservation writes 2, and reopening, table transfer and line transfer write 3.
 * Emptying, undoing it and moving a whole table all read the active-order view by table, then
 * reload and update each TBL_SIPARIS_BASLIK row one at a time. MasaAktar finishes by calling
 * MasayiBosalt on the source table. OpMasaDetay uses the table status, order type and header
 * status to decide whether to return existing orders with their lines and prices or to create a
 * new header.
 */
using DRANOREL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using VELRILOR.Base;
using VELRILOR.View;
using DRANOREL.Entity;

namespace VELRILOR.Business
{
    #region Masa
    /// <summary>
    /// TBL_MASA : Entity
    /// </summary>
    public class BLL_MASA : BllBaseAbstract<DRANOREL.TBL_MASA>
    {
        #region Methods
        #endregion
        /// <summary>
        /// Returns true when the table's DURUM_ID is 1, the value that TopluMasaKaydet and
        /// MasayiBosalt write. If no table has this ID, FirstOrDefault gives null and reading
        /// DURUM_ID throws a NullReferenceException.
        /// </summary>
        public bool MasaOturumDurumu(int masaID)
        {
            return new BLL_MASA().GetAll(a => a.ID == masaID).FirstOrDefault().DURUM_ID == 1;
        }
        /// <summary>
        /// Creates one active table per input item, with status 1, type 1 and detail flag 0, then
        /// saves it a second time to store NFC_ID. The result is whatever the last Add returned, so
        /// it reflects only the final item. An empty list returns false.
        /// </summary>
        public bool TopluMasaKaydet(List<MODEL_TOPLU_MASA> masalar)
        {
            bool durum = false;
            foreach (var item in masalar)
            {

                TBL_MASA masa = new TBL_MASA()
                {
                    AKTIF = true,
                    DURUM_ID = 1,
                    DETAY_MEVCUT = 0,
                    MASA_TIP_ID = 1,
                    ADI = item.MASA_ADI,
                    BOLGE_ID = item.BOLGE_ID
                };

                durum = new BLL_MASA().Add(masa);

                // NFC_ID can only be set after Add, because it is built from the ID the entity
                // holds at that point. For example, a table stored as ID 42 gets NFC_ID "42" and
                // is then updated.
                masa.NFC_ID = masa.ID.ToString();
                new BLL_MASA().Update(masa);
            }

            return durum;
        }
        /// <summary>
        /// Input row for TopluMasaKaydet: MASA_ADI becomes the table's ADI, and BOLGE_ID is copied
        /// unchanged.
        /// </summary>
        public class MODEL_TOPLU_MASA
        {

            public string MASA_ADI { get; set; }
            public int BOLGE_ID { get; set; }
        }
        /// <summary>
        /// Empties a table. When siparisBazli is true, every active order header the view lists for
        /// the table first gets SIPARIS_DURUM_ID 2. That order update runs even when the table row
        /// is missing, because the null check on masa comes only afterwards.
        /// </summary>
        public void MasayiBosalt(int masaID, bool siparisBazli)
        {
            var masa = GetAll(a => a.ID == masaID).FirstOrDefault();
            if (siparisBazli)
            {
                var siparisler = new View.BLL_VIEW_AKTIF_SIPARISLER().AktifSiparisBaslikListesiMasaBazli(masaID);


                foreach (var aktifSiparisView in siparisler)
                {
                    if (aktifSiparisView != null)
                    {
                        // The view row supplies only the ID. The header is reloaded from
                        // TBL_SIPARIS_BASLIK so that Update works on the table entity rather than
                        // on the view row.
                        TBL_SIPARIS_BASLIK siparis = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == aktifSiparisView.ID).FirstOrDefault();
                        siparis.SIPARIS_DURUM_ID = 2;
                        new BLL_SIPARIS_BASLIK().Update(siparis);
                    }
                }


            }
            if (masa != null)
            {
                // Convert.ToInt32("-99") is simply -99. A table with that ID skips the field reset
                // but still gets the notification below.
                if (masa.ID != Convert.ToInt32("-99"))
                {
                    // Resets the table to status 1 with no guests, discount, reserver or
                    // OZEL_ALAN_3, and stamps the closing time. MasayiBosaltGeriAl later restores
                    // only the status, the detail flag and the opening time.
                    masa.DURUM_ID = 1;
                    masa.DETAY_MEVCUT = 0;
                    masa.KAPANIS_ZAMANI = DateTime.Now;
                    masa.AKTIF_KISI_SAYISI = 0;
                    masa.INDIRIM_TURU = null;
                    masa.INDIRIM_DEGERI = null;
                    masa.REZERVE_EDEN = String.Empty;
                    masa.OZEL_ALAN_3 = null;

                    Update(masa);
                }

                // Sends the table name through the websocket helper. Any exception is swallowed,
                // so a failed notification does not reach the caller after the table has already
                // been updated.
                try
                {
                    WebSocket.Yardimci ws = new WebSocket.Yardimci();
                    ws.SmartOturumGuncelle(new DRANOREL.Entity.WSKullanici(), Convert.ToInt32("99"), masa.ADI, 1);
                }
                catch (Exception)
                {

                    ;
                }
            }


        }


        /// <summary>
        /// Reverses MasayiBosalt. When siparisBazli is true, the headers the active-order view
        /// returns for the table are set back to SIPARIS_DURUM_ID 1. The table then gets status 3
        /// and a new opening time. Fields cleared by MasayiBosalt, such as guest count and
        /// discount, are not restored.
        /// </summary>
        public void MasayiBosaltGeriAl(int masaID, bool siparisBazli)
        {
            var masa = GetAll(a => a.ID == masaID).FirstOrDefault();
            // Starts as an empty list, so that when siparisBazli is false the Count check below
            // sees zero and DETAY_MEVCUT is set to 0.
            List<VW_SIPARIS_BASLIK_AKTIF> siparisler = new List<VW_SIPARIS_BASLIK_AKTIF>();
            if (siparisBazli)
            {
                siparisler = new View.BLL_VIEW_AKTIF_SIPARISLER().AktifSiparisBaslikListesiMasaBazli(masaID);


                foreach (var aktifSiparisView in siparisler)
                {
                    if (aktifSiparisView != null)
                    {
                        TBL_SIPARIS_BASLIK siparis = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == aktifSiparisView.ID).FirstOrDefault();
                        siparis.SIPARIS_DURUM_ID = 1;
                        new BLL_SIPARIS_BASLIK().Update(siparis);
                    }
                }


            }

            masa.DURUM_ID = 3;
            // The detail flag is taken from GetMasaDetayDurumu for the first listed order only. If
            // there are no orders, the flag is 0.
            masa.DETAY_MEVCUT = siparisler.Count > 0 ? GetMasaDetayDurumu(siparisler[0].ID) : (byte)0;
            masa.ACILIS_ZAMANI = DateTime.Now;
            Update(masa);



        }

        public byte GetMasaDetayDurumu(int siparisBaslikID)
        {
            int adet = 0;

            List<VW_SIPARIS_DETAY> detaylar = new View.BLL_VIEW_SIPARIS_DETAY().GetAll(a => a.SIPARIS_ID == siparisBaslikID).ToList();

            if (detaylar.Count > 0)
            {
                adet = 0;
            }
            else
            {
                adet = 1;
            }

            return 0;
        }


        /// <summary>
        /// Moves every active order of table aktarilacakMasa to aktarilanMasa by setting each
        /// header's KAYNAK_REF to the target. It then copies the source's detail flag, guests,
        /// discount, OZEL_ALAN_3 and T_ISLEM_TARIHI onto the target and sets the target to status
        /// 3. Finally it empties the source.
        /// </summary>
        public void MasaAktar(int aktarilacakMasa, int aktarilanMasa)
        {
            List<VW_SIPARIS_BASLIK_AKTIF> siparisler = new View.BLL_VIEW_AKTIF_SIPARISLER().AktifSiparisBaslikListesiMasaBazli(aktarilacakMasa);

            foreach (var aktifSiparisView in siparisler)
            {
                TBL_SIPARIS_BASLIK siparis = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == aktifSiparisView.ID).FirstOrDefault();
                siparis.KAYNAK_REF = aktarilanMasa;
                new BLL_SIPARIS_BASLIK().Update(siparis);
            }

            var aktarilacakMasaEnt = GetAll(a => a.ID == aktarilacakMasa).FirstOrDefault();
            var aktarilanMasaEnt = GetAll(a => a.ID == aktarilanMasa).FirstOrDefault();

            aktarilanMasaEnt.DURUM_ID = 3;
            aktarilanMasaEnt.DETAY_MEVCUT = aktarilacakMasaEnt.DETAY_MEVCUT;
            // A null guest count on the source is turned into 0 before use, so the target never
            // takes a null count from it.
            if (aktarilacakMasaEnt.AKTIF_KISI_SAYISI == null)
            {
                aktarilacakMasaEnt.AKTIF_KISI_SAYISI = 0;
            }
            // When the target already has guests, the counts are added: target 4 and source 3 give
            // 7. A target with 0 or null guests fails this test, since a null compared with 0 is
            // false, so it simply takes the source count: null and 3 give 3.
            if (aktarilanMasaEnt.AKTIF_KISI_SAYISI > 0)
            {
                aktarilanMasaEnt.AKTIF_KISI_SAYISI = aktarilanMasaEnt.AKTIF_KISI_SAYISI + aktarilacakMasaEnt.AKTIF_KISI_SAYISI;
            }
            else
            {
                aktarilanMasaEnt.AKTIF_KISI_SAYISI = aktarilacakMasaEnt.AKTIF_KISI_SAYISI;
            }

            aktarilanMasaEnt.OZEL_ALAN_3 = aktarilacakMasaEnt.OZEL_ALAN_3;
            aktarilanMasaEnt.INDIRIM_TURU = aktarilacakMasaEnt.INDIRIM_TURU;
            aktarilanMasaEnt.INDIRIM_DEGERI = aktarilacakMasaEnt.INDIRIM_DEGERI;
            aktarilanMasaEnt.ACILIS_ZAMANI = DateTime.Now;
            aktarilanMasaEnt.T_ISLEM_TARIHI = aktarilacakMasaEnt.T_ISLEM_TARIHI;

            Update(aktarilanMasaEnt);

            // The source is emptied last, after the target has been saved. Passing false keeps
            // MasayiBosalt from changing the status of the headers that were just moved.
            MasayiBosalt(aktarilacakMasa, false);



        }


        /// <summary>
        /// Moves the selected order lines to the first active order of the target table. This
        /// happens only when the target has status 3 and at least one active order; otherwise
        /// nothing changes. The same quantity aktarilacakSiparisMiktari is moved from every listed
        /// line.
        /// </summary>
        public void SiparisAktar(List<long> aktarilacakSiparisDetayListesi, int aktarilanMasa, double aktarilacakSiparisMiktari)
        {
            MRCEntities dbContext = new MRCEntities(BaseRepository.conStr);

            TBL_MASA aktarilanMasa2 = new BLL_MASA().GetAll(a => a.ID == aktarilanMasa).FirstOrDefault();
            if (aktarilanMasa2.DURUM_ID == 3)
            {
                List<VW_SIPARIS_BASLIK_AKTIF> siparisler = new View.BLL_VIEW_AKTIF_SIPARISLER().AktifSiparisBaslikListesiMasaBazli(aktarilanMasa);
                if (siparisler.Count > 0)
                {

                    int siparisID = siparisler[0].ID;
                    List<TBL_SIPARIS_DETAY> detaylar = new BLL_SIPARIS_DETAY().GetAll(a => aktarilacakSiparisDetayListesi.Contains(a.ID)).ToList();

                    foreach (var item in detaylar)
                    {
                        // Splits a line when part of it stays behind. For example, a line of 5
                        // with 2 to move leaves a copy holding 3, and the line itself moves with
                        // quantity 2. If the moved quantity is equal to or larger than the line,
                        // no copy is made and the whole line moves with quantity
                        // aktarilacakSiparisMiktari.
                        double kalanMiktar = Convert.ToDouble(item.MIKTAR) - aktarilacakSiparisMiktari;
                        if (kalanMiktar > 0)
                        {
                            // The copy is made before SIPARIS_ID is changed below, so the
                            // remaining quantity stays on the original order.
                            TBL_SIPARIS_DETAY kalanDetay = DetayKopyala(item);
                            kalanDetay.MIKTAR = kalanMiktar;
                            new BLL_SIPARIS_DETAY().Add(kalanDetay);
                        }
                        item.SIPARIS_ID = siparisID;
                        item.MIKTAR = aktarilacakSiparisMiktari;
                        new BLL_SIPARIS_DETAY().Update(item);
                    }

                    // The target table is reloaded and marked with status 3, detail flag 1 and the
                    // current time in T_ISLEM_TARIHI.
                    var masaEnt = new BLL_MASA().GetAll(a => a.ID == aktarilanMasa).FirstOrDefault();

                    if (masaEnt != null)
                    {
                        masaEnt.DURUM_ID = Convert.ToByte(3);
                        masaEnt.DETAY_MEVCUT = 1;
                        masaEnt.T_ISLEM_TARIHI = DateTime.Now;
                        new BLL_MASA().Update(masaEnt);
                    }

                    
                }
            }
        }

        /// <summary>
        /// Copies every readable and writable property of a value type (nullable ones included) or
        /// of type string, except ID, which stays at its default. Navigation and collection
        /// properties are left unset, so the copy holds no references to the source's related
        /// objects.
        /// </summary>
        private static TBL_SIPARIS_DETAY DetayKopyala(TBL_SIPARIS_DETAY kaynak)
        {
            TBL_SIPARIS_DETAY kopya = new TBL_SIPARIS_DETAY();
            foreach (var p in typeof(TBL_SIPARIS_DETAY).GetProperties())
            {
                if (p.CanRead && p.CanWrite && p.Name != "ID" && (p.PropertyType.IsValueType || p.PropertyType == typeof(string)))
                    p.SetValue(kopya, p.GetValue(kaynak, null), null);
            }
            return kopya;
        }

        /// <summary>
        /// Returns the orders to show for the table kaynakRef, creating a new header when none
        /// exist. Each entry holds the header, the active lines, the temporary lines, and
        /// FiyatHesapla results for both sets of lines. If kaynakRef matches no table, reading
        /// masaEnt.DURUM_ID throws.
        /// </summary>
        public List<SiparisVeDetaylariEnt> OpMasaDetay(byte siparisTip, int kaynakRef, byte kisiSayisi, int olusturanPersonel, byte rezerveDurum, string rezerveEden, byte siparisBaslikDurumID)
        {
            List<SiparisVeDetaylariEnt> model = new List<SiparisVeDetaylariEnt>();

            var masaEnt = new BLL_MASA().GetAll(a => a.ID == kaynakRef).FirstOrDefault();

            // The first branch runs for a table with DURUM_ID 1, 2 or 5 when siparisBaslikDurumID
            // is 1. For example, a table with DURUM_ID 3 always takes the else branch, and so does
            // a table with DURUM_ID 1 when siparisBaslikDurumID is 2.
            bool woParker = (masaEnt.DURUM_ID == 1 || masaEnt.DURUM_ID == 2 || masaEnt.DURUM_ID == 5) &&
                siparisBaslikDurumID == 1;
            if (woParker)
            {
                // For type 3, the filter returns every active type-3 order started by this staff
                // member, whichever table it belongs to. A new header for kaynakRef is created
                // only when there are none.
                if (siparisTip == 3)
                {
                    //woParker siparişi açılacak
                    //önce parkleri bulacağız
                    List<VW_SIPARIS_BASLIK_AKTIF> parkSiparisler = new View.BLL_VIEW_AKTIF_SIPARISLER().GetAll(a => a.BASLATAN_PERSONEL_ID == olusturanPersonel && a.SIPARIS_TIP == siparisTip).ToList();

                    if (parkSiparisler.Count > 0)
                    {
                        //Eğer birden fazla park varsa hepsini alıp modele ekleyeceğiz.
                        foreach (var item in parkSiparisler)
                        {
                            SiparisVeDetaylariEnt parkModel = new SiparisVeDetaylariEnt();
                            parkModel.SIPARIS_BASLIK = item;
                            parkModel.SIPARIS_DETAYLARI = new View.BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisID(item.ID);
                            parkModel.TEMP_SIPARIS_DETAYLARI = new View.BLL_VIEW_SIPARIS_DETAY_TEMP().AktifSiparisDetayViewBySiparisID(item.ID);
                            parkModel.FiyatSonuc = new BllOrtak().FiyatHesapla(parkModel.SIPARIS_DETAYLARI);
                            parkModel.FiyatSonucTemp = new BllOrtak().FiyatHesapla(parkModel.TEMP_SIPARIS_DETAYLARI);

                            model.Add(parkModel);


                        }
                    }
                    else if (parkSiparisler.Count == 0)
                    {
                        //Kullanıcının daha önce woParker olarak hiç açılmış sipariş bulamadık.
                        var siparisBaslik = new BLL_SIPARIS_BASLIK().SiparisOlustur(kaynakRef, siparisTip, kisiSayisi, olusturanPersonel, (Byte)1, null);
                        // Prices are computed on empty lists so that a new entry has the same
                        // fields filled as a loaded one.
                        SiparisVeDetaylariEnt parkModel = new SiparisVeDetaylariEnt();
                        parkModel.SIPARIS_BASLIK = siparisBaslik;
                        parkModel.SIPARIS_DETAYLARI = new List<VW_SIPARIS_DETAY>();
                        parkModel.TEMP_SIPARIS_DETAYLARI = new List<VW_SIPARIS_DETAY_TEMP>();
                        parkModel.FiyatSonuc = new BllOrtak().FiyatHesapla(parkModel.SIPARIS_DETAYLARI);
                        parkModel.FiyatSonucTemp = new BllOrtak().FiyatHesapla(parkModel.TEMP_SIPARIS_DETAYLARI);

                        model.Add(parkModel);

                    }
                }
                else if (siparisTip == 4)//paket sipariş ise
                {
                    // Type 4 follows the same pattern, but it skips headers whose SIPARIS_DURUM_ID
                    // is 5. Unlike the second branch below, it does not filter on MASA_ID.
                    List<VW_SIPARIS_BASLIK_AKTIF> paketSiparisler = new View.BLL_VIEW_AKTIF_SIPARISLER().GetAll(a => a.BASLATAN_PERSONEL_ID == olusturanPersonel && a.SIPARIS_TIP == siparisTip && a.SIPARIS_DURUM_ID != 5).ToList();//Kapatıldı statuste olmayan paketleri buluyoruz.

                    if (paketSiparisler.Count > 0)
                    {
                        //Eğer birden fazla paket varsa hepsini alıp modele ekleyeceğiz.
                        foreach (var item in paketSiparisler)
                        {
                            SiparisVeDetaylariEnt paketModel = new SiparisVeDetaylariEnt();
                            paketModel.SIPARIS_BASLIK = item;
                            paketModel.SIPARIS_DETAYLARI = new View.BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisID(item.ID);
                            paketModel.TEMP_SIPARIS_DETAYLARI = new View.BLL_VIEW_SIPARIS_DETAY_TEMP().AktifSiparisDetayViewBySiparisID(item.ID);
                            paketModel.FiyatSonuc = new BllOrtak().FiyatHesapla(paketModel.SIPARIS_DETAYLARI);
                            paketModel.FiyatSonucTemp = new BllOrtak().FiyatHesapla(paketModel.TEMP_SIPARIS_DETAYLARI);

                            model.Add(paketModel);


                        }
                    }
                    else if (paketSiparisler.Count == 0)
                    {
                        //Bakilan personel için kapatılmamış bir adet sipariş yok. Bu yüzden yeni bir sipariş açılması gerekiyor.
                        var siparisBaslik = new BLL_SIPARIS_BASLIK().SiparisOlustur(kaynakRef, siparisTip, kisiSayisi, olusturanPersonel, 1, null);
                        SiparisVeDetaylariEnt paketModel = new SiparisVeDetaylariEnt();
                        paketModel.SIPARIS_BASLIK = siparisBaslik;
                        paketModel.SIPARIS_DETAYLARI = new List<VW_SIPARIS_DETAY>();
                        paketModel.TEMP_SIPARIS_DETAYLARI = new List<VW_SIPARIS_DETAY_TEMP>();
                        paketModel.FiyatSonuc = new BllOrtak().FiyatHesapla(paketModel.SIPARIS_DETAYLARI);
                        paketModel.FiyatSonucTemp = new BllOrtak().FiyatHesapla(paketModel.TEMP_SIPARIS_DETAYLARI);

                        model.Add(paketModel);
                    }
                }
                else
                {
                    // For other types, rezerveDurum 1 reserves the table instead of opening an
                    // order: it sets status 2 and stores the reserver, guest count and opening
                    // time. An empty list is returned. Because model is still empty at this point,
                    // DETAY_MEVCUT is always 0.
                    if (rezerveDurum == 1)
                    {
                        masaEnt.DURUM_ID = (Byte)2;
                        masaEnt.DETAY_MEVCUT = model.Count > 0 ? Byte.Parse("1") : Byte.Parse("0");
                        masaEnt.REZERVE_EDEN = rezerveEden;
                        masaEnt.AKTIF_KISI_SAYISI = kisiSayisi;
                        masaEnt.ACILIS_ZAMANI = DateTime.Now;
                        new BLL_MASA().Update(masaEnt);
                    }
                    else
                    {
                        // Otherwise a new header is created with rezerveEden passed through, and
                        // it is returned with empty line lists.
                        var siparisBaslik = new BLL_SIPARIS_BASLIK().SiparisOlustur(kaynakRef, siparisTip, kisiSayisi, olusturanPersonel, 1, rezerveEden);

                        SiparisVeDetaylariEnt siparisEntity = new SiparisVeDetaylariEnt();
                        siparisEntity.SIPARIS_BASLIK = siparisBaslik;
                        siparisEntity.SIPARIS_DETAYLARI = new List<VW_SIPARIS_DETAY>();
                        siparisEntity.TEMP_SIPARIS_DETAYLARI = new List<VW_SIPARIS_DETAY_TEMP>();
                        siparisEntity.FiyatSonuc = new BllOrtak().FiyatHesapla(siparisEntity.SIPARIS_DETAYLARI);
                        siparisEntity.FiyatSonucTemp = new BllOrtak().FiyatHesapla(siparisEntity.TEMP_SIPARIS_DETAYLARI);

                        model.Add(siparisEntity);
                    }

                }
            }
            else
            {
                if (siparisTip == 4)//paket sipariş ise
                {
                    // Only headers with MASA_ID -100 are listed here. If none match, a new header
                    // is created even when the staff member has other open type-4 orders.
                    List<VW_SIPARIS_BASLIK_AKTIF> paketSiparisler = new View.BLL_VIEW_AKTIF_SIPARISLER().GetAll(a => a.BASLATAN_PERSONEL_ID == olusturanPersonel && a.SIPARIS_TIP == siparisTip && a.SIPARIS_DURUM_ID != 5 && a.MASA_ID == -100).ToList();//Kapatıldı statuste olmayan paketleri buluyoruz.

                    if (paketSiparisler.Count > 0)
                    {
                        //Eğer birden fazla paket varsa hepsini alıp modele ekleyeceğiz.
                        foreach (var item in paketSiparisler)
                        {
                            SiparisVeDetaylariEnt paketModel = new SiparisVeDetaylariEnt();
                            paketModel.SIPARIS_BASLIK = item;
                            paketModel.SIPARIS_DETAYLARI = new View.BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisID(item.ID);
                            paketModel.TEMP_SIPARIS_DETAYLARI = new View.BLL_VIEW_SIPARIS_DETAY_TEMP().AktifSiparisDetayViewBySiparisID(item.ID);
                            paketModel.FiyatSonuc = new BllOrtak().FiyatHesapla(paketModel.SIPARIS_DETAYLARI);
                            paketModel.FiyatSonucTemp = new BllOrtak().FiyatHesapla(paketModel.TEMP_SIPARIS_DETAYLARI);

                            model.Add(paketModel);


                        }
                    }
                    else
                    {
                        //Bakilan personel için kapatılmamış bir adet sipariş yok. Bu yüzden yeni bir sipariş açılması gerekiyor.
                        var siparisBaslik = new BLL_SIPARIS_BASLIK().SiparisOlustur(kaynakRef, siparisTip, kisiSayisi, olusturanPersonel, 1, null);
                        SiparisVeDetaylariEnt paketModel = new SiparisVeDetaylariEnt();
                        paketModel.SIPARIS_BASLIK = siparisBaslik;
                        paketModel.SIPARIS_DETAYLARI = new List<VW_SIPARIS_DETAY>();
                        paketModel.TEMP_SIPARIS_DETAYLARI = new List<VW_SIPARIS_DETAY_TEMP>();
                        paketModel.FiyatSonuc = new BllOrtak().FiyatHesapla(paketModel.SIPARIS_DETAYLARI);
                        paketModel.FiyatSonucTemp = new BllOrtak().FiyatHesapla(paketModel.TEMP_SIPARIS_DETAYLARI);

                        model.Add(paketModel);

                    }
                }
                else
                {
                    // Other types list every active header of the table, so a table with several
                    // open orders returns several entries. A table with no orders gets a newly
                    // created header.
                    List<VW_SIPARIS_BASLIK_AKTIF> siparisler = new View.BLL_VIEW_AKTIF_SIPARISLER().AktifSiparisBaslikListesiMasaBazli(kaynakRef);
                    if (siparisler.Count > 0)
                    {
                        foreach (var item in siparisler)
                        {
                            SiparisVeDetaylariEnt siparisEntity = new SiparisVeDetaylariEnt();
                            siparisEntity.SIPARIS_BASLIK = item;
                            siparisEntity.SIPARIS_DETAYLARI = new View.BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisID(item.ID);
                            siparisEntity.TEMP_SIPARIS_DETAYLARI = new View.BLL_VIEW_SIPARIS_DETAY_TEMP().AktifSiparisDetayViewBySiparisID(item.ID);
                            siparisEntity.FiyatSonuc = new BllOrtak().FiyatHesapla(siparisEntity.SIPARIS_DETAYLARI);
                            siparisEntity.FiyatSonucTemp = new BllOrtak().FiyatHesapla(siparisEntity.TEMP_SIPARIS_DETAYLARI);

                            model.Add(siparisEntity);


                        }
                    }
                    else
                    {
                        //Masa bos ise siparis acilacak.
                        var siparisBaslik = new BLL_SIPARIS_BASLIK().SiparisOlustur(kaynakRef, siparisTip, kisiSayisi, olusturanPersonel, 1, null);

                        SiparisVeDetaylariEnt siparisEntity = new SiparisVeDetaylariEnt();
                        siparisEntity.SIPARIS_BASLIK = siparisBaslik;
                        siparisEntity.SIPARIS_DETAYLARI = new List<VW_SIPARIS_DETAY>();
                        siparisEntity.TEMP_SIPARIS_DETAYLARI = new List<VW_SIPARIS_DETAY_TEMP>();
                        siparisEntity.FiyatSonuc = new BllOrtak().FiyatHesapla(siparisEntity.SIPARIS_DETAYLARI);
                        siparisEntity.FiyatSonucTemp = new BllOrtak().FiyatHesapla(siparisEntity.TEMP_SIPARIS_DETAYLARI);

                        model.Add(siparisEntity);
                    }
                }
            }

            return model;
        }
    }
    #endregion
}
