/*
 * Holds one row of seven settable values with no logic: an int ID, nullable LISANS_ID and
 * PERSONEL_ID ints, a nullable ISLEM_TARIHI and three strings.
 */
using System;

namespace ZEN_DAL.Model
{
    public class TBL_LISANS_HAREKET
    {
        public int ID { get; set; }
        public Nullable<int> LISANS_ID { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        public string UYGULAMA_SURUM { get; set; }
        public string HDD_SERI { get; set; }
        public string WINDOWS_KULLANICI { get; set; }
        public Nullable<int> PERSONEL_ID { get; set; }
    }
}
