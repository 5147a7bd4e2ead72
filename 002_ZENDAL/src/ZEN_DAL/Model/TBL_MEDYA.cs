/*
 * Carries one media row as settable properties with no logic. Every member except ID is a string
 * or a Nullable, so a new instance has ID 0 and every other member null. VW_MEDYA_BOLGE repeats
 * fifteen of these properties with the same names and types.
 */
using System;

namespace ZEN_DAL.Model
{
    public class TBL_MEDYA
    {
        public int ID { get; set; }
        public Nullable<int> MEDYA_ID { get; set; }
        public string MEDYA_KOD { get; set; }
        public string DIL { get; set; }
        public Nullable<int> KAYNAK_REF { get; set; }
        public Nullable<int> MEDYA_REFERANS_TIP_ID { get; set; }
        public string MEDYA_YOLU { get; set; }
        public Nullable<short> MEDYA_TIP { get; set; }
        public string MEDYA_ALT { get; set; }
        public string MEDYA_BASLIK { get; set; }
        public string MEDYA_ACIKLAMA { get; set; }
        public string BACKGROUND_COLOR { get; set; }
        public string HTML_CONTENT { get; set; }
        public string MEDYA_URL { get; set; }
        public Nullable<short> VARSAYILAN { get; set; }
        public string MEDYA_BASE64 { get; set; }
        public Nullable<int> SIRA { get; set; }
        /// <summary>
        /// The five spare slots have different types: OZEL_ALAN1, OZEL_ALAN2 and OZAL_ALAN3 are
        /// strings, and OZEL_ALAN4 and OZEL_ALAN5 are doubles. Code that binds them by name must
        /// spell the third one OZAL_ALAN3.
        /// </summary>
        public string OZEL_ALAN1 { get; set; }
        public string OZEL_ALAN2 { get; set; }
        public string OZAL_ALAN3 { get; set; }
        public Nullable<double> OZEL_ALAN4 { get; set; }
        public Nullable<double> OZEL_ALAN5 { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        public Nullable<System.DateTime> GUNCELLEME_TARIHI { get; set; }
        public Nullable<int> ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public Nullable<int> GUNCELLEYEN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public Nullable<int> FIRMA_ID { get; set; }
        public string ENTEGRASYON_KODU { get; set; }
        public Nullable<short> ESITLEME_SAGLANDI { get; set; }
        public Nullable<short> AKTIF { get; set; }
    }
}
