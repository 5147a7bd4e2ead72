/*
 * Builds the page permission list for one permission role by merging the role's stored permission
 * rows with the application pages configured for a culture. Stored rows for configured pages get
 * that page's display metadata copied onto them, and every configured page with no stored row gets
 * a new row added. Role ID 1 receives all five rights on every configured page; other roles keep
 * their stored rights, and new rows start with none. The merged list is returned ordered by SIRA.
 */
using System.Collections.Generic;
using System.Linq;

using DRANOREL;
using ZEN_DAL.Model;

namespace VELRILOR.View
{
    public class BLL_VIEW_KULLANICI_SAYFA_YETKI : BllBaseAbstract<VW_KULLANICI_SAYFA_YETKI>
    {
        public List<VW_KULLANICI_SAYFA_YETKI> SayfaListesi(int kullaniciYetkiID, string culture)
        {
            // Only null falls back to "tr-TR"; an empty string is kept and then matches only
            // config pages whose CULTURE is empty.
            culture = culture ?? "tr-TR";
            var liste = new BLL_VIEW_KULLANICI_SAYFA_YETKI().GetAll(a => a.KULLANICI_YETKI_ID == kullaniciYetkiID).ToList();
            var idList = liste.Select(a => a.SAYFA_ID.Value).ToList();
            // The configured pages drive the loop, so stored rows for pages outside this culture's
            // list stay in the result with whatever metadata they already had.
            var sayfaListesi = BaseRepository.firmaConfig.UygulamaSayfalari.Where(a => a.CULTURE == culture).ToList();

            foreach (var item in sayfaListesi)
            {
                // If several stored rows share a SAYFA_ID, only the first is refreshed and the
                // others are returned as loaded.
                var yetki = liste.Where(a => a.SAYFA_ID == item.SAYFA_ID).FirstOrDefault();

                if (yetki != null)
                {
                    // For role 1 the saved rights are overwritten with full rights, whatever the
                    // stored row says.
                    if (kullaniciYetkiID == 1)
                    {
                        yetki.EKLE = true;
                        yetki.GUNCELLE = true;
                        yetki.GORUNTULE = true;
                        yetki.LISTELE = true;
                        yetki.SIL = true;
                    }

                    yetki.AKTIF = item.AKTIF;
                    yetki.ANASAYFADA_GOSTER = item.ANASAYFADA_GOSTER;
                    yetki.FA_ICON = item.FA_ICON;
                    yetki.ION_ICON = item.ION_ICON;
                    yetki.GUN_SONU_ISLEMI = item.OZEL_ALAN2;
                    // The config holds an integer flag here; only the value 1 becomes true.
                    yetki.OZEL_SAYFA = item.OZEL_SAYFA == 1 ? true : false;
                    yetki.PARENT_ID = item.PARENT_ID;
                    yetki.SAYFA_ADI = item.SAYFA_ADI;
                    yetki.SAYFA_CLASS = item.SAYFA_CLASS;
                    yetki.SIRA = item.SIRA;
                    yetki.TS_KOMPONENT = item.TS_KOMPONENT;
                }

                // The branch above never clears yetki, so this block runs only for pages that had
                // no stored row.
                if (yetki == null)
                {
                    yetki = new VW_KULLANICI_SAYFA_YETKI();
                    yetki.SAYFA_ID = item.SAYFA_ID;

                    if (kullaniciYetkiID == 1)
                    {
                        yetki.KULLANICI_YETKI_ID = 1;
                        yetki.YETKI_ADI = "Yönetici";
                        yetki.EKLE = true;
                        yetki.GUNCELLE = true;
                        yetki.GORUNTULE = true;
                        yetki.LISTELE = true;
                        yetki.SIL = true;
                    }
                    else
                    {
                        yetki.KULLANICI_YETKI_ID = kullaniciYetkiID;
                        yetki.YETKI_ADI = "Diğer";
                        yetki.EKLE = false;
                        yetki.GUNCELLE = false;
                        yetki.GORUNTULE = false;
                        yetki.LISTELE = false;
                        yetki.SIL = false;
                    }

                    yetki.AKTIF = item.AKTIF;
                    yetki.ANASAYFADA_GOSTER = item.ANASAYFADA_GOSTER;
                    yetki.FA_ICON = item.FA_ICON;
                    yetki.ION_ICON = item.ION_ICON;
                    yetki.GUN_SONU_ISLEMI = item.OZEL_ALAN2;
                    yetki.OZEL_SAYFA = item.OZEL_SAYFA == 1 ? true : false;
                    yetki.PARENT_ID = item.PARENT_ID;
                    yetki.SAYFA_ADI = item.SAYFA_ADI;
                    yetki.SAYFA_CLASS = item.SAYFA_CLASS;
                    yetki.SIRA = item.SIRA;
                    yetki.TS_KOMPONENT = item.TS_KOMPONENT;

                    // Added rows are sorted together with the stored ones; a new page with SIRA 1
                    // comes before a stored page with SIRA 3.
                    liste.Add(yetki);
                }
            }

            // OrderBy is stable, so rows with equal SIRA keep their list order, with stored rows
            // ahead of the ones added in the loop.
            var sorted = liste.OrderBy(a => a.SIRA).ToList();
            return sorted;
        }
    }
}
