/*
 * Stores one row per KULLANICI_ID and ISLEM_TARIHI: ENLEM, BOYLAM and RAKIM doubles with their
 * DOGRULUK values, HIZ, BASLIK, a KONUM_TURU code, a KAYNAK_REF and a BELGE_NO of up to 50
 * characters.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_CLIENT_GEO_POS
    {
        public MMX_CLIENT_GEO_POS()
        {

        }
        public int ID { get; set; }
        public Nullable<int> KULLANICI_ID { get; set; }
        public Nullable<double> ENLEM { get; set; }
        public Nullable<double> BOYLAM { get; set; }
        public Nullable<double> RAKIM { get; set; }
        public Nullable<double> DOGRULUK { get; set; }
        public Nullable<double> RAKIM_DOGRULUK { get; set; }
        public Nullable<double> HIZ { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        public Nullable<double> BASLIK { get; set; }
        public Nullable<int> KONUM_TURU { get; set; }
        /// <summary>
        /// ZAMAN_DAMGASI is a double, unlike ISLEM_TARIHI, so it holds a numeric value rather than
        /// a DateTime.
        /// </summary>
        public Nullable<double> ZAMAN_DAMGASI { get; set; }
        public Nullable<int> KAYNAK_REF { get; set; }
        [StringLength(50)]
        public string BELGE_NO { get; set; }
        /// <summary>
        /// OZEL_ALAN1 takes up to 1000 characters, while OZEL_ALAN2 is a nullable double.
        /// </summary>
        [StringLength(1000)]
        public string OZEL_ALAN1 { get; set; }
        public Nullable<double> OZEL_ALAN2 { get; set; }
    }
}
