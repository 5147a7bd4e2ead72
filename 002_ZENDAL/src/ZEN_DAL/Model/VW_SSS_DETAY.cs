/*
 * Holds one row combining TBL_SSS's TARIH, KONU, HIT and ANONIM with TBL_SSS_DETAY's DETAY and
 * DOKUMAN. It adds OLUSTURAN_ and CEVAPLAYAN_ id and name pairs, and UYGULAMA_ADI.
 */
using System;

namespace ZEN_DAL.Model
{
    public class VW_SSS_DETAY
    {
        /// <summary>
        /// PK_ID is a non-null long, separate from the int ID. DETAY_ID is nullable, so a row can
        /// carry an ID with no DETAY_ID.
        /// </summary>
        public long PK_ID { get; set; }
        public int ID { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public string KONU { get; set; }
        public Nullable<long> HIT { get; set; }
        public string DETAY { get; set; }
        public string DOKUMAN { get; set; }
        public Nullable<int> DETAY_PERSONEL_ID { get; set; }
        public Nullable<int> DETAY_ID { get; set; }
        public Nullable<System.DateTime> DETAY_TARIH { get; set; }
        public Nullable<int> OLUSTURAN_PERSONEL_ID { get; set; }
        public string OLUSTURAN_PERSONEL { get; set; }
        public Nullable<int> CEVAPLAYAN_PERSONEL_ID { get; set; }
        public string CEVAPLAYAN_PERSONEL { get; set; }
        public Nullable<int> UYGULAMA_ID { get; set; }
        public string UYGULAMA_ADI { get; set; }
        public Nullable<bool> ANONIM { get; set; }
        public Nullable<short> CEVAPLANDI { get; set; }
    }
}
