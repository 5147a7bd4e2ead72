/*
 * Unit logic over TBL_URUN_BIRIM; LogoErpOlanUrunBirimleri returns the ERP_ID of each unit row
 * where it is neither null nor empty.
 */
using VELRILOR.Base;
using VELRILOR.View;
using DRANOREL;
using System.Collections.Generic;
using System.Linq;

namespace VELRILOR.Business
{
    public class BLL_URUN_BIRIM : BllBaseAbstract<TBL_URUN_BIRIM>
    {
        public List<string> LogoErpOlanUrunBirimleri()
        {
            List<string> urunErpIdList = new BLL_URUN_BIRIM().GetAll(a => a.ERP_ID != null && a.ERP_ID != "").Select(a => a.ERP_ID).ToList();

            return urunErpIdList;
        }
    }
}
