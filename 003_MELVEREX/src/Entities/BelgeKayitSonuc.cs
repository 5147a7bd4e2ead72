/*
 * Groups three integer id lists, one untyped object and a list of string id pairs into a single
 * result. No list is initialized, so each starts null.
 */
using System.Collections.Generic;

namespace MELVEREX.Entities
{
    public class BelgeKayitSonuc
    {
        public List<int> EklenenKayitlar { get; set; }
        public List<int> VarOlanKayıtlar { get; set; }
        public List<int> EklenemeyenKayitlar { get; set; }
        public object RestSonuc { get; set; }
        public List<ResultObject> TumKayitlar { get; set; }
    }

    public class ResultObject
    {
        public string order_id { get; set; }
        public string erp_code { get; set; }
    }
}
