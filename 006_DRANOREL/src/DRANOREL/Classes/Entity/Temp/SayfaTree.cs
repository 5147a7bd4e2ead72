/*
 * Pairs a parent TBL_KULLANICI_SAYFA_YETKI with a list of child ones; ALT_SAYFALAR starts null.
 */
using System.Collections.Generic;

namespace DRANOREL.Entity
{
    public class SayfaTree
    {
        public TBL_KULLANICI_SAYFA_YETKI PARENT_SAYFA { get; set; }
        public List<TBL_KULLANICI_SAYFA_YETKI> ALT_SAYFALAR { get; set; }
    }
}
