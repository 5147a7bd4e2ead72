/*
 * Partial declaration of TBL_TALEP that adds a nullable CARIKART_ID, description text, a nullable
 * decimal UCRETLENDIRME and a virtual TBL_CARIKART navigation.
 */
namespace ZEN_DAL.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class TBL_TALEP
    {
        public Nullable<int> CARIKART_ID { get; set; }
        public string TALEP_ACIKLAMA { get; set; }
        public Nullable<decimal> UCRETLENDIRME { get; set; }
    
        public virtual TBL_CARIKART TBL_CARIKART { get; set; }
    }
}
