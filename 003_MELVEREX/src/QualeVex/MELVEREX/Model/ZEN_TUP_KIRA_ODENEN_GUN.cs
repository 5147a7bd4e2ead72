/*
 * Plain data record with a required int ID; every other column may be null, and TUP_SERI allows at
 * most 250 characters.
 */
namespace MELVEREX.Model
{
    using System;
    
    public class ZEN_TUP_KIRA_ODENEN_GUN
    {
        public int ID { get; set; }
        public Nullable<int> TYD_ID { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(250)]
        public string TUP_SERI { get; set; }
        public Nullable<int> CARI_ID { get; set; }
        public Nullable<double> ODENEN_GUN { get; set; }
    
    }
}
