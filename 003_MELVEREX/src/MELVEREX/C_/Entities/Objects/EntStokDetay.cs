/*
 * Groups stock view rows, property rows and images as lists, plus a detail string. The lists have
 * no initializer and stay null until they are assigned.
 */
using MELVEREX.Model;
using System.Collections.Generic;

namespace MELVEREX.Entities.Objects
{
    public class EntStokDetay
    {
        public List<M120StokView> ITEM_INFO { get; set; }
        public List<VW_001_URUN_OZELLIKLERI> ITEM_PROPERTIES { get; set; }
        public List<MMX_IMAGE> IMAGE_LIST { get; set; }
        public string ITEM_DETAIL { get; set; }
    }
}
