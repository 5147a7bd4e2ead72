/*
 * Picks the dynamic pages a user may see from the VW_DINAMIK_SAYFA view, based on the user's
 * permission group.
 */
using VELRILOR;
using VELRILOR.Business;
using DRANOREL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELRILOR.View
{
    public class BLL_VW_DINAMIK_SAYFA : BllBaseAbstract<VW_DINAMIK_SAYFA>
    {
        public List<VW_DINAMIK_SAYFA> DinamikSayfalar(int clientID)
        {
            // If no user has this ID, kullanici is null and reading YETKI_GRUP on the next line
            // throws.
            var kullanici = new BLL_KULLANICI().GetAll(a => a.ID == clientID).FirstOrDefault();

            var dinamikSayfalar = new List<VW_DINAMIK_SAYFA>();
            // A user in the Yonetici group gets every page. Any other user gets only the pages
            // linked to them in BLL_DINAMIK_SAYFA_KULLANICI.
            if (kullanici.YETKI_GRUP == (int)YetkiGrup.Yonetici)
            {
                dinamikSayfalar = new BLL_VW_DINAMIK_SAYFA().GetAll().ToList();
            }
            else
            {
                var kullaniciSayfa = new BLL_DINAMIK_SAYFA_KULLANICI().GetAll(a => a.KULLANICI_ID == clientID).ToList();
                var yetkiliSayfalarIdList = (from a in kullaniciSayfa select a.SAYFA_ID.Value).ToList();
                dinamikSayfalar = new BLL_VW_DINAMIK_SAYFA().GetAll(a => yetkiliSayfalarIdList.Contains(a.ID)).ToList();
            }
            return dinamikSayfalar;
        }
    }
}
