/*
 * Finds one page record by ID in the firm configuration's cached page list, using only the tr-TR
 * entries.
 */
#region NameSpaces
using System.Collections.Generic;
using System.Linq;
using ZEN_DAL.Model;
#endregion
using DRANOREL;
using ZEN_DAL;

namespace VELRILOR.View
{
    public class BLL_VIEW_SAYFA
    {
        public VW_CARIKART_SAYFA SayfaGetirID(int sayfaID)
        {
            List<VW_CARIKART_SAYFA> sayfaList = BaseRepository.firmaConfig.UygulamaSayfalari;
            // Returns null if no entry matches both the ID and the culture. If several match, the
            // first in list order is returned.
            return sayfaList.Where(a => a.SAYFA_ID == sayfaID && a.CULTURE == "tr-TR").FirstOrDefault();
        }

    }
}
