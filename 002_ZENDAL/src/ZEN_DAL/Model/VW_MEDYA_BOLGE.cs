/*
 * Holds one row that combines TBL_MEDYA_BOLGE's MEDYA_ID and BOLGE_ID with fifteen of TBL_MEDYA's
 * other properties, all with the same names and types. It adds a BOLGE_BILGISI string.
 */
using System;

namespace ZEN_DAL.Model
{
    public class VW_MEDYA_BOLGE
    {
        /// <summary>
        /// MEDYA_BOLGE_ID takes the place of TBL_MEDYA_BOLGE's ID, so this type has no member named
        /// ID. It is a plain int that starts at 0.
        /// </summary>
        public int MEDYA_BOLGE_ID { get; set; }
        public Nullable<int> BOLGE_ID { get; set; }
        public Nullable<int> MEDYA_ID { get; set; }
        public Nullable<short> AKTIF { get; set; }
        public string DIL { get; set; }
        public string HTML_CONTENT { get; set; }
        public Nullable<int> KAYNAK_REF { get; set; }
        public string MEDYA_ACIKLAMA { get; set; }
        public string MEDYA_ALT { get; set; }
        public string MEDYA_BASE64 { get; set; }
        public string MEDYA_BASLIK { get; set; }
        public Nullable<int> MEDYA_REFERANS_TIP_ID { get; set; }
        public Nullable<short> MEDYA_TIP { get; set; }
        public string MEDYA_URL { get; set; }
        public string MEDYA_YOLU { get; set; }
        public Nullable<int> SIRA { get; set; }
        public Nullable<short> VARSAYILAN { get; set; }
        public string MEDYA_KOD { get; set; }
        public string BOLGE_BILGISI { get; set; }
    }
}
