using System.Collections.Generic;

namespace DRANOREL.Entity
{
    // A top category with its subcategories (menu and category screens).
    public class KategoriEnt
    {
        public TBL_URUN_KATEGORI PARENT_KATEGORI { get; set; }
        public List<TBL_URUN_KATEGORI> ALT_KATEGORILER { get; set; }
    }
}
