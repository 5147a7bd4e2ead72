/*
 * Plain data record whose references are Guids, apart from the int TYD_ID. IS_DIRTY and IS_NEW are
 * nullable bools, so each has three states: true, false and unset.
 */
namespace MELVEREX.Model
{
    using System;
    
    public class ZEN_TUP_TORSARO_AKSIYON
    {
        public int ID { get; set; }
        public Nullable<int> TYD_ID { get; set; }
        public Nullable<System.Guid> AKSIYON_ID { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string AKSIYON_TIPI { get; set; }
        public Nullable<System.DateTime> AKSIYON_ZAMANI { get; set; }
        public Nullable<System.DateTime> BEYAN_ZAMANI { get; set; }
        /// <summary>
        /// DOLUM_BASINCI is decimal rather than double, so fractional values are kept exactly.
        /// </summary>
        public Nullable<decimal> DOLUM_BASINCI { get; set; }
        public Nullable<System.Guid> GAZ_ID { get; set; }
        public Nullable<bool> IS_DIRTY { get; set; }
        public Nullable<bool> IS_NEW { get; set; }
        public Nullable<System.Guid> TESIS_ID { get; set; }
        public Nullable<System.Guid> TUP_ID { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string TCKVNO { get; set; }
    
    }
}
