/*
 * A verification code row keyed by a long ID, with a nullable account, code type, usage state and
 * time.
 */
using System;

namespace ZEN_DAL.Model
{
    public class TBL_DOGRULAMA
    {
        public long ID { get; set; }
        public Nullable<int> CARI_KART_ID { get; set; }
        public Nullable<short> DOGRULAMA_TURU { get; set; }
        public string DOGRULAMA_KODU { get; set; }
        public Nullable<short> KULLANILMA_DURUMU { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
    }
}
