/*
 * A partial class holding thirteen settable properties. The first nine recur with the same names
 * and types in VW_TALEP and VW_BA_TALEP.
 */
using System;

namespace ZEN_DAL.Model
{
    public partial class TBL_TALEP
    {
        public int ID { get; set; }
        public Nullable<int> CARI_KART_ID { get; set; }
        public Nullable<int> PERSONEL_ID { get; set; }
        public Nullable<int> URUN_HIZMET_ID { get; set; }
        public string KONU { get; set; }
        public string ICERIK { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        public string TALEP_OLUSTURAN { get; set; }
        public string TALEP_OLUSTURAN_CEP { get; set; }
        public Nullable<int> CARIKART_PERSONEL_ID { get; set; }
        /// <summary>
        /// MUHASEBE_DURUM is a nullable byte, so it holds only 0 to 255 or null. Casting 256 into
        /// it wraps to 0 in an unchecked context.
        /// </summary>
        public Nullable<byte> MUHASEBE_DURUM { get; set; }
        public Nullable<int> MUHASEBELESTIREN_PERSONEL_ID { get; set; }
        public Nullable<System.DateTime> MUHASEBELESTIRME_TARIHI { get; set; }
    }
}
