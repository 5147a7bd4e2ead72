/*
 * A console walkthrough of the licence business layer: it creates a customer and prints its
 * licences, opens a support request and searches for it, then builds a small region tree and
 * prints it downward with indentation and upward as a path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZEN_BLL.Business;
using ZEN_BLL.View;
using ZEN_DAL.Model;

namespace LicenceExample
{
    // What the licence-management site does with ZEN_BLL, on the licence database JalmevexLisans.
    static class Program
    {
        static void Main()
        {
            // A new customer (tax number = login, last 4 digits = password) with its main and stock licences.
            string vn = DateTime.Now.ToString("yyMMddHHmmss");
            // vn is the current time as 12 digits (yyMMddHHmmss), so each run yields a new tax
            // number, code and name.
            TBL_CARIKART cari = new BLL_CARIKART().CariKartEkleGuncelle(null, "LOGO-" + vn, 1, 5, DateTime.Today.AddYears(1), vn, "Örnek Lokanta " + vn, 1, 2);
            Console.WriteLine("Customer {0}: {1} (login {2}, password {3})", cari.ID, cari.UNVAN, cari.KULLANICI_ADI, cari.SIFRE);
            foreach (TBL_LISANS l in new BLL_LISANS().GetAll(a => a.CARIKART_ID == cari.ID))
                Console.WriteLine("  licence {0}: package {1}, {2} users, {3} branches, {4:yyyy-MM-dd} .. {5:yyyy-MM-dd}",
                    l.ID, l.UYGULAMA_PAKET_ID, l.KULLANICI_SAYISI, l.SUBE_SAYISI, l.LISANS_BASLANGIC, l.LISANS_BITIS);

            // The customer opens a support request; the staff search by customer name.
            TBL_TALEP talep = new TBL_TALEP { CARI_KART_ID = cari.ID, URUN_HIZMET_ID = 1, KONU = "Yazıcı çıktı vermiyor", ISLEM_TARIHI = DateTime.Now };
            // Add must write the generated key back into talep, as the next line reads talep.ID
            // for the movement row.
            new BLL_TALEP().Add(talep);
            new BLL_TALEP_HAREKET().Add(new TBL_TALEP_HAREKET { TALEP_ID = talep.ID, DURUM_ID = 1, YAPILAN_ISLEM = "Talep alındı", ISLEM_TARIHI = DateTime.Now });
            Console.WriteLine("Support requests matching \"{0}\":", cari.UNVAN);
            foreach (VW_TALEP t in new BLL_VIEW_TALEP().TalepAra(-1, -1, cari.UNVAN, -1))
                Console.WriteLine("  #{0} {1}: {2} (state {3})", t.ID, t.CARI_UNVAN, t.KONU, t.TALEP_DURUM_ID);

            // The regions tree (made once), down from the top and up from a leaf.
            TBL_BOLGE ulke = Bolge(null, "Türkiye"), il = Bolge(ulke.ID, "İstanbul"), ilce = Bolge(il.ID, "Kadıköy");
            Bolge(il.ID, "Beşiktaş");
            Console.WriteLine("Regions:");
            // Depths start with the root at 0; each region gets its parent's depth plus 1, e.g.
            // Türkiye 0, İstanbul 1, Kadıköy 2, indented four spaces.
            var derinlik = new Dictionary<int, int> { [ulke.ID] = 0 };
            foreach (var b in new BLL_BOLGE().AltBolgelerleBirlikteBolgeListesiOlustur(ulke.ID, true))
            {
                // Parents must be listed before their children: a region whose parent has no depth
                // yet gets none here, and the next line throws KeyNotFoundException. The root
                // passes because it was seeded.
                if (b.PARENT_ID != null && derinlik.ContainsKey(b.PARENT_ID.Value)) derinlik[b.ID] = derinlik[b.PARENT_ID.Value] + 1;
                Console.WriteLine("  " + new string(' ', 2 * derinlik[b.ID]) + b.BASLIK);
            }
            Console.WriteLine("Up from {0}: {1}", ilce.BASLIK,
                string.Join(" > ", new BLL_BOLGE().UstBolgelerleBirlikteBolgeListesiOlustur(ilce.ID, true).Select(b => b.BASLIK)));
        }

        static TBL_BOLGE Bolge(int? parentID, string baslik)
        {
            // Find-or-create: a region with the same parent and exact title is reused, so a second
            // run adds no duplicates.
            TBL_BOLGE bolge = new BLL_BOLGE().BolgeListesiParentID(parentID, baslik).FirstOrDefault(b => b.BASLIK == baslik);
            if (bolge == null)
            {
                bolge = new TBL_BOLGE { PARENT_ID = parentID, BASLIK = baslik, AKTIF = true };
                new BLL_BOLGE().Add(bolge);
            }
            return bolge;
        }
    }
}
