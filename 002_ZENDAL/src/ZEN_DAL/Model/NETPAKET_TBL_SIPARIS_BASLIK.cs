/*
 * An order header record: an integer ID, plus a nullable user id, firm order id, order date and
 * total price.
 */
using System;

namespace ZEN_DAL.Model
{
    public class NETPAKET_TBL_SIPARIS_BASLIK
    {
        public int ID { get; set; }
        public Nullable<int> KULLANICI_ID { get; set; }
        public Nullable<int> FIRMA_SIPARIS_ID { get; set; }
        public Nullable<System.DateTime> SIPARIS_TARIHI { get; set; }
        public Nullable<decimal> TOPLAM_FIYAT { get; set; }
    }
}
