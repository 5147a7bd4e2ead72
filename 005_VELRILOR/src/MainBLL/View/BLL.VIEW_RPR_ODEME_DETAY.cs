/*
 * Builds sales reports from payment and order-detail database views. GunSonuRaporu assembles an
 * end-of-day report: it filters payment rows by day or by open/close time, loads the order-detail
 * rows for the same days, adds till movements from kasaHareketleri and payment-type totals from
 * OdemeTipToplamSonucGunSonu, then groups the detail rows in memory into many breakdowns and
 * counts. The other public methods are searchable single reports. Each one filters rows by a date
 * range and order status, groups them with LINQ into anonymous rows with CHILDREN, and totals them
 * by payment type through OdemeTipToplamSonuc. The class has no fields of its own, so calls share
 * no state.
 */
using DRANOREL;
using DRANOREL.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
namespace VELRILOR.View
{
	/// <summary>
	/// Report logic over the VW_RPR_ODEME_DETAY view; GetAll with a predicate comes from the
	/// BllBaseAbstract base.
	/// </summary>
	public class BLL_VIEW_RPR_ODEME_DETAY : BllBaseAbstract<VW_RPR_ODEME_DETAY>
	{
		/// <summary>
		/// Returns an end-of-day report for the inclusive range tarih1..tarih2. A
		/// gercekZamanKontrolu of "0", empty or null filters by GUN_TARIHI; any other value filters
		/// by open and close times. islemSonlandiranID -1 disables the closing-staff filter.
		/// </summary>
		public GunSonuRaporu GunSonuRaporu(DateTime tarih1, DateTime tarih2, int islemSonlandiranID, string gercekZamanKontrolu)
		{
			var avw = new GunSonuRaporu();
			// This context serves the two payment-view queries and the detail-view query. Each
			// query ends in ToList, so all later grouping runs in memory.
			var e = new MELRAVEXEntities(BaseRepository.conStr);
			List<VW_RPR_ODEME_DETAY_GUNSONU> p = new List<VW_RPR_ODEME_DETAY_GUNSONU>();
			// Any value except "0", empty or null selects the time-based filter, including values
			// other than "1". kasaHareketleri only recognises "0" and "1", so another value here
			// returns no till movements.
			if (gercekZamanKontrolu != "0" && gercekZamanKontrolu != string.Empty && gercekZamanKontrolu != null)
			{
				// Both branches produce the same end, because tarih2 equals tarih1 in the first
				// one: the upper bound moves one day past tarih2. For a single day D, the filter
				// becomes opened at or after D and closed at or before D+1.
				if (tarih1 == tarih2)
				{
					tarih2 = tarih1.AddDays(1);
				}
				else
				{
					tarih2 = tarih2.AddDays(1);
				}
				// A row counts only when its opening is at or after tarih1 and its closing is at
				// or before the extended tarih2. A sale opened earlier or closed later is left
				// out.
				p = e.VW_RPR_ODEME_DETAY_GUNSONU.Where(a => a.ACILIS_SAATI >= tarih1 &&
				a.KAPANIS_SAATI <= tarih2 &&
				(islemSonlandiranID == -1 ? true : a.SONLANDIRAN_PERSONEL_ID == islemSonlandiranID)).ToList();
			}
			else
			{
				p = e.VW_RPR_ODEME_DETAY_GUNSONU.Where(a => a.GUN_TARIHI >= tarih1 &&
				a.GUN_TARIHI <= tarih2 &&
				(islemSonlandiranID == -1 ? true : a.SONLANDIRAN_PERSONEL_ID == islemSonlandiranID)).ToList();
			}
			// Despite its name, this holds the distinct business days (GUN_TARIHI) found in the
			// payment rows. It needs a GUN_TARIHI on every row, because .Value throws on a null.
			var siparisIDList = p.Select(a => a.GUN_TARIHI.Value).OrderBy(a => a).Distinct().ToList();
			// Detail rows are picked only by business day. The closing-staff filter and the time
			// window applied to p do not narrow them, so every breakdown below covers whole days.
			var detayliRaporSonucListe = e.VW_RPR_SIPARIS_DETAY_GUN_SONU.Where(b => siparisIDList.Contains(b.GUN_TARIHI.Value)).ToList();
			var OdemeTipToplamSonucGunSonu1 = OdemeTipToplamSonucGunSonu(p);
			// kasaHareketleri adds a day to its end itself in mode "1", so one day is taken back
			// here. Without this, the range would be extended twice.
			var islemSonucListe = kasaHareketleri(tarih1, gercekZamanKontrolu == "1" ? tarih2.AddDays(-1) : tarih2, gercekZamanKontrolu);
			// Groups detail lines by parent category, then by category inside each parent. Only
			// lines with detail status 0, 3, 5 or 6 add to the totals. Parents are sorted by
			// total, descending; children keep their grouping order.
			var RPR_GUNSONU_KATEGORI_RAPORLARI1 = (from a in detayliRaporSonucListe
												   group a by new
												   {
													   a.PARENT_KATEGORI_ADI,
													   a.PARENT_KATEGORI_ID
												   } into gcs
												   select new RPR_GUNSONU_KATEGORI_RAPORLARI()
												   {
													   PARENT_KATEGORI_ADI = gcs.Key.PARENT_KATEGORI_ADI,
													   PARENT_KATEGORI_ID = gcs.Key.PARENT_KATEGORI_ID,
													   SIPARIS_DETAY_TUTAR = gcs.Where(a => a.SIPARIS_DETAY_DURUM_ID == 0 || a.SIPARIS_DETAY_DURUM_ID == 3 || a.SIPARIS_DETAY_DURUM_ID == 5 || a.SIPARIS_DETAY_DURUM_ID == 6).Sum(a =>
														{
															// The quantity is converted to decimal through its
															// string form. For example, quantity 2 at unit price
															// 7.5 adds 15.
															var r = decimal.Parse(a.SIPARIS_DETAY_MIKTAR.ToString());
															return r * a.SIPARIS_DETAY_BIRIM_FIYAT;
														}),
													   CHILDREN = (from chkg in (from d in gcs.ToList()
																				 group d by new
																				 {
																					 d.KATEGORI_ADI,
																					 d.KATEGORI_ID,
																				 })
																   select new VW_RPR_SIPARIS_DETAY_GUN_SONU()
																   {
																	   KATEGORI_ADI = chkg.Key.KATEGORI_ADI, //ürünün ait olduğu kategori
																	   KATEGORI_ID = chkg.Key.KATEGORI_ID, //ürünün ait olduğu kategori
																	   SIPARIS_DETAY_TUTAR = chkg.Where(a => a.SIPARIS_DETAY_DURUM_ID == 0 || a.SIPARIS_DETAY_DURUM_ID == 3 || a.SIPARIS_DETAY_DURUM_ID == 5 || a.SIPARIS_DETAY_DURUM_ID == 6).Sum(a =>
																	   {
																		   var r = decimal.Parse(a.SIPARIS_DETAY_MIKTAR.ToString());
																		   return r * a.SIPARIS_DETAY_BIRIM_FIYAT;
																	   }),
																   }).ToList()
												   }).OrderByDescending(a => a.SIPARIS_DETAY_TUTAR).ToList();
			// Per-region totals, sorted descending. Each region's MASALAR list is built from all
			// detail rows whose MASA_BOLGE_ID equals the region key, not from the rows grouped
			// under that region's BOLGE_ID.
			var list3 = (from gcs in (from c in detayliRaporSonucListe
									  group c by new
									  {
										  c.BOLGE_ADI,
										  c.BOLGE_ID
									  })
						 select new RPR_GUNSONU_BOLGE_MASA_RAPORU()
						 {
							 BOLGE_ADI = gcs.Key.BOLGE_ADI,
							 BOLGE_ID = gcs.Key.BOLGE_ID,
							 BOLGE_TOPLAM_TUTAR = gcs.Where(a => a.SIPARIS_DETAY_DURUM_ID == 0 || a.SIPARIS_DETAY_DURUM_ID == 3 || a.SIPARIS_DETAY_DURUM_ID == 5 || a.SIPARIS_DETAY_DURUM_ID == 6).Sum(a =>
															{
																var r = decimal.Parse(a.SIPARIS_DETAY_MIKTAR.ToString());
																return r * a.SIPARIS_DETAY_BIRIM_FIYAT;
															}),
							 MASALAR = (from chkg in (from d in detayliRaporSonucListe
													  where d.MASA_BOLGE_ID == gcs.Key.BOLGE_ID
													  group d by new
													  {
														  d.MASA_ADI,
														  d.KAYNAK_REF,
													  })
										select new VW_RPR_SIPARIS_DETAY_GUN_SONU()
										{
											MASA_ADI = chkg.Key.MASA_ADI,
											KAYNAK_REF = chkg.Key.KAYNAK_REF,
											SIPARIS_DETAY_TUTAR = chkg.Where(a => a.SIPARIS_DETAY_DURUM_ID == 0 || a.SIPARIS_DETAY_DURUM_ID == 3 || a.SIPARIS_DETAY_DURUM_ID == 5 || a.SIPARIS_DETAY_DURUM_ID == 6).Sum(a =>
											{
												var r = decimal.Parse(a.SIPARIS_DETAY_MIKTAR.ToString());
												return r * a.SIPARIS_DETAY_BIRIM_FIYAT;
											}),
										}).ToList()
						 }).OrderByDescending(a => a.BOLGE_TOPLAM_TUTAR).ToList();
			// Per staff member who entered the detail lines, keyed by user ID, name and permission
			// group, sorted by total.
			var RPR_GUNSONU_PERSONEL_RAPORU1 = (from chkg in (from d in detayliRaporSonucListe
															  group d by new
															  {
																  d.SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ID,
																  d.SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ADSOYAD,
																  d.YETKI_GRUP,
															  })
												select new VW_RPR_SIPARIS_DETAY_GUN_SONU()
												{
													SIPARIS_DETAY_TUTAR = chkg.Where(a => a.SIPARIS_DETAY_DURUM_ID == 0 || a.SIPARIS_DETAY_DURUM_ID == 3 || a.SIPARIS_DETAY_DURUM_ID == 5 || a.SIPARIS_DETAY_DURUM_ID == 6).Sum(a =>
													{
														var r = decimal.Parse(a.SIPARIS_DETAY_MIKTAR.ToString());
														return r * a.SIPARIS_DETAY_BIRIM_FIYAT;
													}),
													SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ID = chkg.Key.SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ID,
													SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ADSOYAD = chkg.Key.SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ADSOYAD,
													YETKI_GRUP = chkg.Key.YETKI_GRUP
												}).OrderByDescending(a => a.SIPARIS_DETAY_TUTAR).ToList();
			// Per staff member who closed the order. The closing staff ID is also copied into
			// SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ID, so consumers of this list that read that
			// field get the closer's ID.
			var masaPersonelleri = (from chkg in (from d in detayliRaporSonucListe
												  group d by new
												  {
													  d.SIPARIS_BASLIK_SIPARIS_SONLANDIRAN_PERSONEL_ADSOYAD,
													  d.SIPARIS_SONLANDIRAN_PERSONEL_ID,
												  })
									select new VW_RPR_SIPARIS_DETAY_GUN_SONU()
									{
										SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ID = chkg.Key.SIPARIS_SONLANDIRAN_PERSONEL_ID,
										SIPARIS_BASLIK_SIPARIS_SONLANDIRAN_PERSONEL_ADSOYAD = chkg.Key.SIPARIS_BASLIK_SIPARIS_SONLANDIRAN_PERSONEL_ADSOYAD,
										SIPARIS_SONLANDIRAN_PERSONEL_ID = chkg.Key.SIPARIS_SONLANDIRAN_PERSONEL_ID,
										SIPARIS_DETAY_TUTAR = chkg.Where(a => a.SIPARIS_DETAY_DURUM_ID == 0 || a.SIPARIS_DETAY_DURUM_ID == 3 || a.SIPARIS_DETAY_DURUM_ID == 5 || a.SIPARIS_DETAY_DURUM_ID == 6).Sum(a =>
										{
											var r = decimal.Parse(a.SIPARIS_DETAY_MIKTAR.ToString());
											return r * a.SIPARIS_DETAY_BIRIM_FIYAT;
										}),
									}).OrderByDescending(a => a.SIPARIS_DETAY_TUTAR).ToList();
			// Grouping is by table name alone, so tables with the same name in different regions
			// are merged into one row.
			var masaRaporlari = (from gcs in (from c in detayliRaporSonucListe
											  group c by new
											  {
												  c.MASA_ADI,
											  })
								 select new VW_RPR_SIPARIS_DETAY_GUN_SONU()
								 {
									 MASA_ADI = gcs.Key.MASA_ADI,
									 SIPARIS_DETAY_TUTAR = gcs.Where(a => a.SIPARIS_DETAY_DURUM_ID == 0 || a.SIPARIS_DETAY_DURUM_ID == 3 || a.SIPARIS_DETAY_DURUM_ID == 5 || a.SIPARIS_DETAY_DURUM_ID == 6).Sum(a =>
									 {
										 var r = decimal.Parse(a.SIPARIS_DETAY_MIKTAR.ToString());
										 return r * a.SIPARIS_DETAY_BIRIM_FIYAT;
									 }),
								 }).OrderByDescending(a => a.SIPARIS_DETAY_TUTAR).ToList();
			var BolumRaporlar = (from gcs in (from c in detayliRaporSonucListe
											  group c by new
											  {
												  c.BOLUM_ID,
												  c.BOLUM_ADI,
											  })
								 select new VW_RPR_SIPARIS_DETAY_GUN_SONU()
								 {
									 BOLUM_ADI = gcs.Key.BOLUM_ADI,
									 BOLUM_ID = gcs.Key.BOLUM_ID,
									 SIPARIS_DETAY_TUTAR = gcs.Where(a => a.SIPARIS_DETAY_DURUM_ID == 0 || a.SIPARIS_DETAY_DURUM_ID == 3 || a.SIPARIS_DETAY_DURUM_ID == 5 || a.SIPARIS_DETAY_DURUM_ID == 6).Sum(a =>
																 {
																	 var r = decimal.Parse(a.SIPARIS_DETAY_MIKTAR.ToString());
																	 return r * a.SIPARIS_DETAY_BIRIM_FIYAT;
																 }),
								 }).OrderByDescending(a => a.SIPARIS_DETAY_TUTAR).ToList();
			decimal aktifToplamTutar = 0;
			decimal aktifSilinenToplam = 0;
			decimal kapaliSilinenToplam = 0;
			decimal aktifIkramToplam = 0;
			decimal kapaliIkramToplam = 0;
			decimal aktifIadeToplam = 0;
			decimal kapaliIadeToplam = 0;
			// These totals run one after another. An exception in any of them skips the rest,
			// leaving those totals at 0 and ToplamKisiSayisi unset; the catch discards the error.
			try
			{
				// Open orders (order status 1 or 2) are summed over detail statuses 0, 3 or 7.
				// This set differs from the 0, 3, 5, 6 set used in the breakdowns above.
				aktifToplamTutar = detayliRaporSonucListe.Where(a => (a.SIPARIS_DURUM_ID == 1 || a.SIPARIS_DURUM_ID == 2) && (a.SIPARIS_DETAY_DURUM_ID == 0 || a.SIPARIS_DETAY_DURUM_ID == 3 || a.SIPARIS_DETAY_DURUM_ID == 7)).Sum(a =>
				{
					var r = decimal.Parse(a.SIPARIS_DETAY_MIKTAR.ToString());
					return r * a.SIPARIS_DETAY_BIRIM_FIYAT;
				}).Value;
				// The "aktif" totals take order status 1 or 2; the "kapali" ones take 3 or 5.
				// Within each, detail status 4, 1 or 2 picks the silinen, ikram or iade total.
				aktifSilinenToplam = detayliRaporSonucListe.Where(a => (a.SIPARIS_DURUM_ID == 1 || a.SIPARIS_DURUM_ID == 2) && a.SIPARIS_DETAY_DURUM_ID == 4).Sum(a =>
				{
					var r = decimal.Parse(a.SIPARIS_DETAY_MIKTAR.ToString());
					return r * a.SIPARIS_DETAY_BIRIM_FIYAT;
				}).Value;
				kapaliSilinenToplam = detayliRaporSonucListe.Where(a => (a.SIPARIS_DURUM_ID == 3 || a.SIPARIS_DURUM_ID == 5) && a.SIPARIS_DETAY_DURUM_ID == 4).Sum(a =>
				{
					var r = decimal.Parse(a.SIPARIS_DETAY_MIKTAR.ToString());
					return r * a.SIPARIS_DETAY_BIRIM_FIYAT;
				}).Value;
				aktifIkramToplam = detayliRaporSonucListe.Where(a => (a.SIPARIS_DURUM_ID == 1 || a.SIPARIS_DURUM_ID == 2) && a.SIPARIS_DETAY_DURUM_ID == 1).Sum(a =>
				{
					var r = decimal.Parse(a.SIPARIS_DETAY_MIKTAR.ToString());
					return r * a.SIPARIS_DETAY_BIRIM_FIYAT;
				}).Value;
				kapaliIkramToplam = detayliRaporSonucListe.Where(a => (a.SIPARIS_DURUM_ID == 3 || a.SIPARIS_DURUM_ID == 5) && a.SIPARIS_DETAY_DURUM_ID == 1).Sum(a =>
				{
					var r = decimal.Parse(a.SIPARIS_DETAY_MIKTAR.ToString());
					return r * a.SIPARIS_DETAY_BIRIM_FIYAT;
				}).Value;
				aktifIadeToplam = detayliRaporSonucListe.Where(a => (a.SIPARIS_DURUM_ID == 1 || a.SIPARIS_DURUM_ID == 2) && a.SIPARIS_DETAY_DURUM_ID == 2).Sum(a =>
				{
					var r = decimal.Parse(a.SIPARIS_DETAY_MIKTAR.ToString());
					return r * a.SIPARIS_DETAY_BIRIM_FIYAT;
				}).Value;
				kapaliIadeToplam = detayliRaporSonucListe.Where(a => (a.SIPARIS_DURUM_ID == 3 || a.SIPARIS_DURUM_ID == 5) && a.SIPARIS_DETAY_DURUM_ID == 2).Sum(a =>
				{
					var r = decimal.Parse(a.SIPARIS_DETAY_MIKTAR.ToString());
					return r * a.SIPARIS_DETAY_BIRIM_FIYAT;
				}).Value;
				// One entry per order, taking KISI_SAYISI from its first detail row (null counts
				// as 0). An order with three detail rows that each carry 4 therefore counts 4, not
				// 12. A null SIPARIS_ID throws here and lands in the catch below.
				var kisiSayisiSonuc = (from gcs in (from c in detayliRaporSonucListe
													group c by new
													{
														c.SIPARIS_ID,
													})
									   select new RPR_KISI_SAYISI()
									   {
										   SIPARIS_ID = gcs.Key.SIPARIS_ID.Value,
										   KISI_SAYISI = gcs.FirstOrDefault() == null ? 0 : gcs.FirstOrDefault().KISI_SAYISI.GetValueOrDefault(),
									   }).ToList();
				avw.ToplamKisiSayisi = kisiSayisiSonuc.Sum(b => b.KISI_SAYISI);
			}
			catch
			{

			}
			avw.KategoriRaporlari = RPR_GUNSONU_KATEGORI_RAPORLARI1;
			avw.OdemetipiRaporlari = OdemeTipToplamSonucGunSonu1;
			avw.KasaHareketRaporlari = islemSonucListe;
			avw.PersonelRaporlari = RPR_GUNSONU_PERSONEL_RAPORU1;
			avw.KasiyerRaporlari = masaPersonelleri;
			avw.MasaRaporlari = masaRaporlari;
			avw.BolgeMasaRaporlari = list3;
			avw.BolumRaporlari = BolumRaporlar;
			// This sits outside both try blocks, so an exception here propagates to the caller.
			avw.ToplamIndirimOdemeTipiRaporu = OdemeTipToplamSonucGunSonu1.Select(a => a.INDIRIM_TUTARI.Value).Sum();
			avw.AktifToplamTutar = aktifToplamTutar;
			avw.AktifIadeToplam = aktifIadeToplam;
			avw.KapaliIadeToplam = kapaliIadeToplam;
			avw.AktifIkramToplam = aktifIkramToplam;
			avw.KapaliIkramToplam = kapaliIkramToplam;
			avw.AktifSilinenToplam = aktifSilinenToplam;
			avw.KapaliSilinenToplam = kapaliSilinenToplam;
			// Counts item quantities and distinct orders per sales channel, taking only orders
			// with status 3 or 5. An exception stops the counting and is discarded, so counts
			// already added stay on avw.
			try
			{
				var masaSiparisDetayIDSayisiListe2 = new List<int>();
				var paketServisSiparisDetayIDSayisiListe2 = new List<int>();
				var selfServisSiparisDetayIDSayisiListe2 = new List<int>();
				var perakendeSatisSiparisDetayIDSayisiListe2 = new List<int>();
				foreach (var item in detayliRaporSonucListe)
				{
					if (item.SIPARIS_DURUM_ID == 3 || item.SIPARIS_DURUM_ID == 5)
					{
						// Math.Round uses round-half-to-even, so a quantity of 1.5 counts as 2 and
						// 2.5 also counts as 2.
						var miktar = Math.Round(double.Parse(item.SIPARIS_DETAY_MIKTAR.Value.ToString()));
						var miktarInt = int.Parse(miktar.ToString());
						// KAYNAK_REF selects the bucket: any positive value, -99, -100 or -120.
						// Rows with other values are not counted in any total. Each matching row
						// also records its SIPARIS_ID.
						if (item.KAYNAK_REF > 0)
						{
							avw.ToplamMasaSiparisDetaySayisi = avw.ToplamMasaSiparisDetaySayisi + miktarInt;
							masaSiparisDetayIDSayisiListe2.Add(int.Parse(item.SIPARIS_ID.Value.ToString()));
						}
						if (item.KAYNAK_REF == -99)
						{
							avw.ToplamPaketServisSiparisDetaySayisi = avw.ToplamPaketServisSiparisDetaySayisi + miktarInt;
							paketServisSiparisDetayIDSayisiListe2.Add(int.Parse(item.SIPARIS_ID.Value.ToString()));
						}
						if (item.KAYNAK_REF == -100)
						{
							avw.ToplamSelfServisSiparisDetaySayisi = avw.ToplamSelfServisSiparisDetaySayisi + miktarInt;
							selfServisSiparisDetayIDSayisiListe2.Add(int.Parse(item.SIPARIS_ID.Value.ToString()));
						}
						if (item.KAYNAK_REF == -120)
						{
							avw.ToplamPerakendeSiparisDetaySayisi = avw.ToplamPerakendeSiparisDetaySayisi + miktarInt;
							perakendeSatisSiparisDetayIDSayisiListe2.Add(int.Parse(item.SIPARIS_ID.Value.ToString()));
						}
					}
				}
				// The overall count is the sum of the four buckets, so it excludes rows whose
				// KAYNAK_REF matches none of them.
				avw.ToplamDetaySayisi = avw.ToplamMasaSiparisDetaySayisi + avw.ToplamPaketServisSiparisDetaySayisi + avw.ToplamSelfServisSiparisDetaySayisi + avw.ToplamPerakendeSiparisDetaySayisi;
				// Grouping the recorded IDs makes the group count equal the number of distinct
				// orders. For example, [7, 7, 9] gives 2.
				var masaSiparisIDList = masaSiparisDetayIDSayisiListe2.
			GroupBy(a => a).Select(grp => grp.ToList()).ToList();
				var paketServisSiparisIDList = paketServisSiparisDetayIDSayisiListe2.
GroupBy(a => a).Select(grp => grp.ToList()).ToList();
				var perakendeSiparisIDList = perakendeSatisSiparisDetayIDSayisiListe2.
GroupBy(a => a).Select(grp => grp.ToList()).ToList();
				var selfServisSiparisIDList = selfServisSiparisDetayIDSayisiListe2.
GroupBy(a => a).Select(grp => grp.ToList()).ToList();
				avw.ToplamMasaSiparisBaslikSayisi = masaSiparisIDList.Count;
				avw.ToplamPaketServisSiparisBaslikSayisi = paketServisSiparisIDList.Count;
				avw.ToplamPerakendeSiparisBaslikSayisi = perakendeSiparisIDList.Count;
				avw.ToplamSelfServisSiparisBaslikSayisi = selfServisSiparisIDList.Count;
				avw.ToplamSiparisSayisi = avw.ToplamMasaSiparisBaslikSayisi + avw.ToplamPaketServisSiparisBaslikSayisi + avw.ToplamPerakendeSiparisBaslikSayisi + avw.ToplamSelfServisSiparisBaslikSayisi;
			}
			catch (Exception)
			{
			}
			return avw;
		}
		/// <summary>
		/// Searches product names case-insensitively; an empty aranan matches every row. Covers
		/// closed orders (status 3 or 5) with GUN_TARIHI inside the inclusive range, ordered by
		/// opening time.
		/// </summary>
		public GenelRapor StokSatisRaporu(string aranan, DateTime tarih1, DateTime tarih2)
		{
			GenelRapor avw = new GenelRapor();
			var rptList = GetAll(a =>
			(aranan == string.Empty ? true : a.URUN_ADI.ToLower().Contains(aranan.ToLower())) &&
			(a.GUN_TARIHI >= tarih1 && a.GUN_TARIHI <= tarih2) && (a.SIPARIS_DURUM_ID == 3 ||
			a.SIPARIS_DURUM_ID == 5)).OrderBy(a => a.SIPARIS_ACILIS_SAATI).ToList();
			// One row per product, unit and image. For BOLGE_ID -130 the quantity adds
			// TANIMLANAN_SURE instead of ODENEN_MIKTAR. CHILDREN carries the underlying rows and
			// EXPANDED starts false.
			var result = (from gcs in (from c in rptList
									   group c by new
									   {
										   c.URUN_ADI,
										   c.BIRIM_ADI,
										   c.URUN_BIRIM_ID,
										   c.URUN_RESIM
									   })
						  select new
						  {
							  gcs.Key.URUN_ADI,
							  gcs.Key.BIRIM_ADI,
							  gcs.Key.URUN_BIRIM_ID,
							  gcs.Key.URUN_RESIM,
							  INDIRIM_TUTARI = gcs.Sum(a => a.INDIRIM_TUTARI),
							  ODEME_DETAY_NET_TUTAR = gcs.Sum(a => a.ODEME_DETAY_NET_TUTAR),
							  MIKTAR = gcs.Sum(a => a.BOLGE_ID == -130 ? a.TANIMLANAN_SURE : a.ODENEN_MIKTAR),
							  EXPANDED = false,
							  CHILDREN = gcs.ToList()
						  }).ToList();
			avw.OdemeTipleri = OdemeTipToplamSonuc(rptList.OrderBy(a => a.SIPARIS_ACILIS_SAATI).ToList());
			avw.RaporListe = result;
			// The net total is the sum over the payment-type totals, which equals the sum of every
			// row's ODEME_DETAY_NET_TUTAR.
			avw.NetToplam = avw.OdemeTipleri.Sum(a => a.ODEME_DETAY_NET_TUTAR.Value);
			return avw;
		}
		/// <summary>
		/// Same pattern as StokSatisRaporu, but it searches and groups by category. Its quantity
		/// uses SIPARIS_DETAY_MIKTAR rather than ODENEN_MIKTAR.
		/// </summary>
		public GenelRapor KategoriRaporu(string aranan, DateTime tarih1, DateTime tarih2)
		{
			GenelRapor avw = new GenelRapor();
			var rptList = GetAll(a =>
			(aranan == string.Empty ? true : a.KATEGORI_ADI.ToLower().Contains(aranan.ToLower())) &&
			(a.GUN_TARIHI >= tarih1 && a.GUN_TARIHI <= tarih2) && (a.SIPARIS_DURUM_ID == 3 ||
			a.SIPARIS_DURUM_ID == 5)).ToList();
			// The group key includes KATEGORI_ID and KATEGORI_RESIM, so two categories sharing a
			// name stay separate rows.
			var result = (from gcs in (from c in rptList
									   group c by new
									   {
										   c.KATEGORI_ID,
										   c.KATEGORI_ADI,
										   c.KATEGORI_RESIM,
									   })
						  select new
						  {
							  gcs.Key.KATEGORI_ADI,
							  INDIRIM_TUTARI = gcs.Sum(a => a.INDIRIM_TUTARI),
							  ODEME_DETAY_NET_TUTAR = gcs.Sum(a => a.ODEME_DETAY_NET_TUTAR),
							  EXPANDED = false,
							  KATEGORI_RESIM = gcs.Key.KATEGORI_RESIM,
							  MIKTAR = gcs.Sum(a => a.BOLGE_ID == -130 ? a.TANIMLANAN_SURE : a.SIPARIS_DETAY_MIKTAR),
							  CHILDREN = gcs.ToList()
						  }).ToList();
			avw.OdemeTipleri = OdemeTipToplamSonuc(rptList);
			avw.RaporListe = result;
			avw.NetToplam = avw.OdemeTipleri.Sum(a => a.ODEME_DETAY_NET_TUTAR.Value);
			return avw;
		}
		/// <summary>
		/// Same pattern, searching and grouping by the staff member who entered the detail lines.
		/// </summary>
		public GenelRapor PersonelRaporu(string aranan, DateTime tarih1, DateTime tarih2)
		{
			GenelRapor avw = new GenelRapor();
			var rptList = GetAll(a =>
			(aranan == string.Empty ? true : a.SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ADSOYAD.ToLower().Contains(aranan.ToLower())) &&
			(a.GUN_TARIHI >= tarih1 && a.GUN_TARIHI <= tarih2) && (a.SIPARIS_DURUM_ID == 3 ||
			a.SIPARIS_DURUM_ID == 5)).ToList();
			var result = (from gcs in (from c in rptList
									   group c by new
									   {
										   c.SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ADSOYAD,
										   c.SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ID,
									   })
						  select new
						  {
							  gcs.Key.SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ADSOYAD,
							  gcs.Key.SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ID,
							  INDIRIM_TUTARI = gcs.Sum(a => a.INDIRIM_TUTARI),
							  ODEME_DETAY_NET_TUTAR = gcs.Sum(a => a.ODEME_DETAY_NET_TUTAR),
							  EXPANDED = false,
							  MIKTAR = gcs.Sum(a => a.BOLGE_ID == -130 ? a.TANIMLANAN_SURE : a.SIPARIS_DETAY_MIKTAR),
							  CHILDREN = gcs.ToList()
						  }).ToList();
			avw.OdemeTipleri = OdemeTipToplamSonuc(rptList);
			avw.RaporListe = result;
			avw.NetToplam = avw.OdemeTipleri.Sum(a => a.ODEME_DETAY_NET_TUTAR.Value);
			return avw;
		}
		/// <summary>
		/// Same pattern, searching and grouping by the staff member who closed the order.
		/// </summary>
		public GenelRapor KasiyerRaporu(string aranan, DateTime tarih1, DateTime tarih2)
		{
			GenelRapor avw = new GenelRapor();
			var rptList = GetAll(a =>
			(aranan == string.Empty ? true : a.SIPARIS_BASLIK_SIPARIS_SONLANDIRAN_PERSONEL_ADSOYAD.ToLower().Contains(aranan.ToLower())) &&
			(a.GUN_TARIHI >= tarih1 && a.GUN_TARIHI <= tarih2) && (a.SIPARIS_DURUM_ID == 3 ||
			a.SIPARIS_DURUM_ID == 5)).ToList();
			var result = (from gcs in (from c in rptList
									   group c by new
									   {
										   c.SIPARIS_BASLIK_SIPARIS_SONLANDIRAN_PERSONEL_ADSOYAD,
										   c.SIPARIS_SONLANDIRAN_PERSONEL_ID,
									   })
						  select new
						  {
							  gcs.Key.SIPARIS_BASLIK_SIPARIS_SONLANDIRAN_PERSONEL_ADSOYAD,
							  gcs.Key.SIPARIS_SONLANDIRAN_PERSONEL_ID,
							  INDIRIM_TUTARI = gcs.Sum(a => a.INDIRIM_TUTARI),
							  ODEME_DETAY_NET_TUTAR = gcs.Sum(a => a.ODEME_DETAY_NET_TUTAR),
							  EXPANDED = false,
							  MIKTAR = gcs.Sum(a => a.BOLGE_ID == -130 ? a.TANIMLANAN_SURE : a.SIPARIS_DETAY_MIKTAR),
							  CHILDREN = gcs.ToList()
						  }).ToList();
			avw.OdemeTipleri = OdemeTipToplamSonuc(rptList);
			avw.RaporListe = result;
			avw.NetToplam = avw.OdemeTipleri.Sum(a => a.ODEME_DETAY_NET_TUTAR.Value);
			return avw;
		}
		/// <summary>
		/// Same pattern, searching and grouping by table name. Its output field is named
		/// TOPLAM_NET_TUTAR instead of ODEME_DETAY_NET_TUTAR, and the quantity uses ODENEN_MIKTAR.
		/// </summary>
		public GenelRapor MasaRaporu(string aranan, DateTime tarih1, DateTime tarih2)
		{
			GenelRapor avw = new GenelRapor();
			var rptList = GetAll(a => (aranan == string.Empty ? true : a.MASA_ADI.ToLower().Contains(aranan.ToLower())) &&
			(a.GUN_TARIHI >= tarih1 && a.GUN_TARIHI <= tarih2) && (a.SIPARIS_DURUM_ID == 3 ||
			a.SIPARIS_DURUM_ID == 5)).ToList();
			var result = (from gcs in (from c in rptList
									   group c by new
									   {
										   c.MASA_ADI,
									   })
						  select new
						  {
							  gcs.Key.MASA_ADI,
							  INDIRIM_TUTARI = gcs.Sum(a => a.INDIRIM_TUTARI),
							  TOPLAM_NET_TUTAR = gcs.Sum(a => a.ODEME_DETAY_NET_TUTAR),
							  EXPANDED = false,
							  MIKTAR = gcs.Sum(a => a.BOLGE_ID == -130 ? a.TANIMLANAN_SURE : a.ODENEN_MIKTAR),
							  CHILDREN = gcs.ToList()
						  }).ToList();
			avw.OdemeTipleri = OdemeTipToplamSonuc(rptList);
			avw.RaporListe = result;
			avw.NetToplam = avw.OdemeTipleri.Sum(a => a.ODEME_DETAY_NET_TUTAR.Value);
			return avw;
		}
		/// <summary>
		/// Reports what is still unpaid on open orders (status 1 or 2), read through
		/// BLL_VIEW_SIPARIS_DETAY rather than the payment view. No payment-type totals are set;
		/// NetToplam sums the per-table amounts.
		/// </summary>
		public GenelRapor AcikMasaRaporu(string aranan, DateTime tarih1, DateTime tarih2)
		{
			GenelRapor avw = new GenelRapor();
			var rptList = new BLL_VIEW_SIPARIS_DETAY().GetAll(a =>
			(aranan == string.Empty ? true : a.MASA_ADI.ToLower().Contains(aranan.ToLower())) &&
			(a.GUN_TARIHI >= tarih1 && a.GUN_TARIHI <= tarih2) && (a.SIPARIS_DURUM_ID == 1 ||
			a.SIPARIS_DURUM_ID == 2)).ToList();
			var result = (from gcs in (from c in rptList
									   group c by new
									   {
										   c.MASA_ADI,
									   })
						  select new
						  {
							  gcs.Key.MASA_ADI,
							  INDIRIM_TUTARI = 0,
							  TOPLAM_NET_TUTAR = gcs.Sum(a => (decimal.Parse(a.MIKTAR.ToString()) - decimal.Parse(a.ODENEN_MIKTAR.ToString())) * a.BIRIM_FIYAT.Value),
							  EXPANDED = false,
							  MIKTAR = gcs.Sum(a => a.MIKTAR - a.ODENEN_MIKTAR),
							  CHILDREN = gcs.ToList()
						  }).ToList();
			avw.RaporListe = result;
			avw.NetToplam = result.Sum(a => a.TOPLAM_NET_TUTAR);
			return avw;
		}
		/// <summary>
		/// Same pattern, searching by payment type name and grouping by payment type ID and name.
		/// The quantity adds ODENEN_MIKTAR.
		/// </summary>
		public GenelRapor OdemeTipiRaporu(string aranan, DateTime tarih1, DateTime tarih2, int odemeTipID)
		{
			GenelRapor avw = new GenelRapor();
			var rptList = GetAll(a =>
			(aranan == string.Empty ? true : a.ODEME_TIP_ADI.ToLower().Contains(aranan.ToLower())) &&
			(a.GUN_TARIHI >= tarih1 && a.GUN_TARIHI <= tarih2) && (a.SIPARIS_DURUM_ID == 3 ||
			a.SIPARIS_DURUM_ID == 5)).ToList();
			var result = (from gcs in (from c in rptList
									   group c by new
									   {
										   c.ODEME_TIP_ID,
										   c.ODEME_TIP_ADI
									   })
						  select new
						  {
							  gcs.Key.ODEME_TIP_ID,
							  gcs.Key.ODEME_TIP_ADI,
							  INDIRIM_TUTARI = gcs.Sum(a => a.INDIRIM_TUTARI),
							  ODEME_DETAY_NET_TUTAR = gcs.Sum(a => a.ODEME_DETAY_NET_TUTAR),
							  EXPANDED = false,
							  MIKTAR = gcs.Sum(a => a.ODENEN_MIKTAR),
							  CHILDREN = gcs.ToList()
						  }).ToList();
			avw.OdemeTipleri = OdemeTipToplamSonuc(rptList);
			avw.RaporListe = result;
			avw.NetToplam = avw.OdemeTipleri.Sum(a => a.ODEME_DETAY_NET_TUTAR.Value);
			return avw;
		}
		/// <summary>
		/// Collapses rows into one entry per payment type ID and name, summing net amount and
		/// discount. Null amounts are skipped by Sum, and the output keeps the order in which each
		/// type first appears.
		/// </summary>
		public List<VW_RPR_ODEME_DETAY> OdemeTipToplamSonuc(List<VW_RPR_ODEME_DETAY> raporlarVt)
		{
			var r = (from gcs in (from c in raporlarVt
								  group c by new
								  {
									  c.ODEME_TIP_ID,
									  c.ODEME_TIP_ADI
								  })
					 select new VW_RPR_ODEME_DETAY()
					 {
						 ODEME_TIP_ID = gcs.Key.ODEME_TIP_ID,
						 ODEME_TIP_ADI = gcs.Key.ODEME_TIP_ADI,
						 ODEME_DETAY_NET_TUTAR = gcs.Sum(a => a.ODEME_DETAY_NET_TUTAR),
						 INDIRIM_TUTARI = gcs.Sum(a => a.INDIRIM_TUTARI),
					 }).ToList();
			return r;
		}
		/// <summary>
		/// Returns till movements for the range. Mode "0" compares GUN_TARIHI inclusively; mode "1"
		/// compares TARIH with the end moved one day later; any other value, null included, returns
		/// an empty list.
		/// </summary>
		public List<VW_RPR_KASA_HAREKET> kasaHareketleri(DateTime tarih1, DateTime tarih2, string gercekZaman)
		{
			List<VW_RPR_KASA_HAREKET> islemSonucListe = new List<VW_RPR_KASA_HAREKET>();
			// The lambdas capture these locals, so moving t2 in mode "1" shifts the filter without
			// changing the parameters.
			var t1 = tarih1;
			var t2 = tarih2;
			if (gercekZaman == "0")
			{
				islemSonucListe = new BLL_VIEW_RPR_KASA_HAREKET().GetAll(a =>
				a.GUN_TARIHI >= t1 &&
				a.GUN_TARIHI <= t2).ToList();
			}
			if (gercekZaman == "1")
			{
				t2 = tarih2.AddDays(1);
				islemSonucListe = new BLL_VIEW_RPR_KASA_HAREKET().GetAll(a =>
				a.TARIH >= t1 &&
				a.TARIH <= t2).ToList();
			}
			return islemSonucListe;
		}
		/// <summary>
		/// Same grouping as OdemeTipToplamSonuc for the end-of-day view, but the result is sorted
		/// by payment type ID.
		/// </summary>
		public List<VW_RPR_ODEME_DETAY_GUNSONU> OdemeTipToplamSonucGunSonu(List<VW_RPR_ODEME_DETAY_GUNSONU> raporlarVt)
		{
			var r = (from gcs in (from c in raporlarVt
								  group c by new
								  {
									  c.ODEME_TIP_ID,
									  c.ODEME_TIP_ADI
								  })
					 select new VW_RPR_ODEME_DETAY_GUNSONU()
					 {
						 ODEME_TIP_ID = gcs.Key.ODEME_TIP_ID,
						 ODEME_TIP_ADI = gcs.Key.ODEME_TIP_ADI,
						 ODEME_DETAY_NET_TUTAR = gcs.Sum(a => a.ODEME_DETAY_NET_TUTAR),
						 INDIRIM_TUTARI = gcs.Sum(a => a.INDIRIM_TUTARI)
					 }).OrderBy(a => a.ODEME_TIP_ID).ToList();
			return r;
		}
	}
}
