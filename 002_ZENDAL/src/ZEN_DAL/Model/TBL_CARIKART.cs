/*
 * A customer account record: code, title, login name and password, folder, a license key,
 * registration time, package-based license flag, parent and ERP ids, contact person, mail, phones,
 * address and referrer, and short flags for service setup, database setup, warning and activity.
 * Every column but ID is a string or nullable, so each read must allow for null.
 */
using System;

namespace ZEN_DAL.Model
{
    public class TBL_CARIKART
    {
        public int ID { get; set; }
        public string KOD { get; set; }
        public string UNVAN { get; set; }
        public string KULLANICI_ADI { get; set; }
        public string SIFRE { get; set; }
        public string KLASOR { get; set; }
        public string LOGO_LISANS_ANAHTARI { get; set; }
        public Nullable<System.DateTime> KAYITTARIHI { get; set; }
        public Nullable<short> UYGULAMA_PAKET_BAZLI_LISANS { get; set; }
        public Nullable<int> PARENT { get; set; }
        public Nullable<int> ERPID { get; set; }
        public string YETKILI { get; set; }
        public string EMAIL { get; set; }
        public string GSM { get; set; }
        public string TEL { get; set; }
        public string ADRES { get; set; }
        public string REFERANS { get; set; }
        public Nullable<short> SERVIS_KURULUM_YETKI { get; set; }
        public Nullable<short> VT_KURULUM_YETKI { get; set; }
        public Nullable<short> UYARI { get; set; }
        public Nullable<short> AKTIF { get; set; }
    }
}
