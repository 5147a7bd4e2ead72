/*
 * Plain data record of auto-properties that points to another row only through the nullable
 * TUP_YASAM_DONGUSU_ID, with no navigation property, so loading the related row is left to calling
 * code.
 */
namespace MELVEREX.Model
{
    using System;
    
    public class ZEN_TUP_MUAYENE
    {
        public int ID { get; set; }
        public Nullable<System.Guid> MUAYENE_GUID { get; set; }
        public Nullable<int> TUP_YASAM_DONGUSU_ID { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        /// <summary>
        /// KUNYE_KONTROLU, DIS_KONTROL, MUF_KONTROLU and IC_KONTROL are nullable shorts, so each
        /// can be unset or hold any code the writer chose; no range is enforced here.
        /// </summary>
        public Nullable<short> KUNYE_KONTROLU { get; set; }
        public Nullable<short> DIS_KONTROL { get; set; }
        public Nullable<short> MUF_KONTROLU { get; set; }
        public Nullable<short> IC_KONTROL { get; set; }
        public Nullable<double> OLCUM_CAP1 { get; set; }
        public Nullable<double> OLCUM_CAP2 { get; set; }
        public Nullable<double> OLCUM_CAP3 { get; set; }
        public Nullable<double> TARTILAN_DARA { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(500)]
        public string TAMIR_HURDAYA_AYIRMA_NEDENI { get; set; }
        /// <summary>
        /// Unlike the other strings in this class, ACIKLAMA has no StringLength, so no length limit
        /// is declared for it here.
        /// </summary>
        public string ACIKLAMA { get; set; }
        public Nullable<int> ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public Nullable<short> TORSARO_GONDERILDI { get; set; }
        public Nullable<System.DateTime> TORSARO_GONDERIM_TARIHI { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(500)]
        public string OZEL_ALAN1 { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(500)]
        public string OZEL_ALAN2 { get; set; }
        public Nullable<short> OZEL_ALAN3 { get; set; }
        public Nullable<System.DateTime> OZEL_ALAN4 { get; set; }
        public Nullable<double> OZEL_ALAN5 { get; set; }
    
    }
}
