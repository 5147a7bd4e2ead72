/*
 * A user row with a login name, password, title, nullable application id and a short active flag.
 */
using System;

namespace ZEN_DAL.Model
{
    public class TBL_KULLANICI
    {
        public int ID { get; set; }
        public string KULLANICI_ADI { get; set; }
        public string SIFRE { get; set; }
        public string UNVAN { get; set; }
        public Nullable<int> UYGULAMA_ID { get; set; }
        public Nullable<short> AKTIF { get; set; }
    }
}
