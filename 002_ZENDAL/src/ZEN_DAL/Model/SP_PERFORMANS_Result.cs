/*
 * A result row with a staff member's name, surname, password, mail, short status and role text,
 * and a nullable count of closed requests.
 */
using System;

namespace ZEN_DAL.Model
{
    public class SP_PERFORMANS_Result
    {
        public int ID { get; set; }
        public string PERSONEL_ADI { get; set; }
        public string PERSONEL_SOYADI { get; set; }
        public string PERSONEL_SIFRE { get; set; }
        public string PERSONEL_MAIL { get; set; }
        public Nullable<short> PERSONEL_STATU { get; set; }
        public string PERSONEL_YETKI { get; set; }
        public Nullable<int> KAPATTIGI_TALEP_SAYISI { get; set; }
    }
}
