/*
 * Holds one row keyed by an int ID. VARSAYILAN is a nullable short and DURUM is a nullable bool,
 * so each can be null as well as carry a value.
 */
using System;

namespace ZEN_DAL.Model
{
    public class TBL_LISANS_SERVIS_ADRES
    {
        public int ID { get; set; }
        public Nullable<int> LISANS_ID { get; set; }
        public string SERVIS_ADRESI { get; set; }
        public string SERVIS_TANIMI { get; set; }
        public Nullable<short> VARSAYILAN { get; set; }
        public Nullable<bool> DURUM { get; set; }
    }
}
