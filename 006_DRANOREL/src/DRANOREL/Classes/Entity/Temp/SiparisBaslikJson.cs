using System;

namespace DRANOREL.Entity
{
    // The order header fields a client posts as JSON ("siparis_baslik_json").
    public class SiparisBaslikJson
    {
        public Nullable<int> BASLATAN_PERSONEL_ID { get; set; }
        public Nullable<int> CARI_ID { get; set; }
        public Nullable<int> KAYNAK_REF { get; set; }
    }
}
