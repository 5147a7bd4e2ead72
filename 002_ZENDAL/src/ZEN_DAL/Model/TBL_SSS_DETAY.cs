/*
 * Holds one detail row. SSS_ID is a nullable int, matching the int type of TBL_SSS.ID, and sits
 * beside two strings and a nullable TARIH.
 */
using System;

namespace ZEN_DAL.Model
{
    public class TBL_SSS_DETAY
    {
        public int ID { get; set; }
        public Nullable<int> SSS_ID { get; set; }
        public Nullable<int> PERSONEL_ID { get; set; }
        public string DETAY { get; set; }
        public string DOKUMAN { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
    }
}
