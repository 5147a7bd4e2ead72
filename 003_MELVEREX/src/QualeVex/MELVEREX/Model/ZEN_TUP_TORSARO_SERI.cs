/*
 * Plain data record with a required int ID and a TORSARO_SERI_NO of up to 250 characters; its
 * OZEL_ALAN columns differ in type and length from those on the other classes here.
 */
namespace MELVEREX.Model
{
    using System;
    
    public class ZEN_TUP_TORSARO_SERI
    {
        public int ID { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(250)]
        public string TORSARO_SERI_NO { get; set; }
        public Nullable<short> KULLANILMA_DURUMU { get; set; }
        public Nullable<System.DateTime> OLUSTURULMA_TARIHI { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(250)]
        public string OZEL_ALAN1 { get; set; }
        public Nullable<int> OZEL_ALAN2 { get; set; }
    
    }
}
