/*
 * Carries one row of text, code, depot and date columns for EF to map by property name, with no
 * logic of its own.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public class ZEN_VW_001_01_TUP_HAREKET_TORSARO
    {
        /// <summary>
        /// EF6 treats a property named ID as the key by convention, even without a [Key] attribute.
        /// The None option means the value set on the instance is inserted as given.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        [StringLength(500)]
        public string SERI_NO_TORSARO { get; set; }
        public Nullable<short> HAREKET_TIPI { get; set; }
        [StringLength(50)]
        public string ISLETME_BASINCI { get; set; }
        [StringLength(25)]
        public string STGRPCODE { get; set; }
        public string GAZ_EXTRA { get; set; }
        [StringLength(16)]
        public string CARI_VN { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        public Nullable<int> HEDEF_DEPO { get; set; }
        public Nullable<int> KAYNAK_DEPO { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
    }
}
