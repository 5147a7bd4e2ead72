/*
 * Holds one user's identifiers, credentials, login time, session ID and socket key as plain
 * properties. GIRIS_TAIRIHI is a non-nullable DateTime, so an unset login time reads as
 * DateTime.MinValue.
 */
using System;

namespace MELVEREX.Entities.WebSocket
{
    public class WSKullanici
    {
        public int ID { get; set; }
        public string SLSMAN_USERNAME { set; get; }
        public string SLSMAN_PASSWORD { set; get; }
        public string DEFINITION_ { set; get; }
        public string UNIQ_ID { set; get; }
        public DateTime GIRIS_TAIRIHI { set; get; }
        public string SessionID { set; get; }
        public string WEB_SOCKET_KEY { get; set; }
        public int AUTH_ID { get; set; } //client yetki onbellekten verilerin çekilmesi için //SP_CREATE_MMX_CLIENT_COMPLETE içinde atanıyor
    }
}
