/*
 * A license row that links an account and an application package to a disk serial, with a license
 * type, user and branch counts, and nullable start and end dates.
 */
using System;

namespace ZEN_DAL.Model
{
    public class TBL_LISANS
    {
        public int ID { get; set; }
        public Nullable<int> CARIKART_ID { get; set; }
        public Nullable<int> UYGULAMA_PAKET_ID { get; set; }
        public string HDD_SERI { get; set; }
        public Nullable<short> LISANS_TURU_ID { get; set; }
        public Nullable<int> KULLANICI_SAYISI { get; set; }
        public Nullable<System.DateTime> LISANS_BASLANGIC { get; set; }
        public Nullable<System.DateTime> LISANS_BITIS { get; set; }
        public Nullable<int> SUBE_SAYISI { get; set; }
    }
}
