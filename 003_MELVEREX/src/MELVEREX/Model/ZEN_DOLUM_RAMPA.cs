/*
 * An entity with an integer ID and optional name, count, numbering and extra columns.
 */
namespace MELVEREX.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class ZEN_DOLUM_RAMPA
    {
        /// <summary>
        /// This property is named ID and has no attributes, so by convention it is the key and,
        /// being a single int key, is generated by the database on insert.
        /// </summary>
        public int ID { get; set; }

        [StringLength(250)]
        public string ADI { get; set; }

        public int? RAMPA_TUP_ADETI { get; set; }

        public int? DEPO_NR { get; set; }

        public int? FIRMA_NR { get; set; }

        /// <summary>
        /// DOLDURULAN_GAZ_ID_ARRAY is stored as one string of up to 500 characters, so callers must
        /// parse any structure in it and keep it within that length.
        /// </summary>
        [StringLength(500)]
        public string DOLDURULAN_GAZ_ID_ARRAY { get; set; }

        [StringLength(250)]
        public string SERI_NO { get; set; }

        public int? SERI_NO_ARTAN { get; set; }

        public short? TGK_KONTROLU { get; set; }

        [StringLength(250)]
        public string OZEL_ALAN1 { get; set; }

        public double? OZEL_ALAN2 { get; set; }
    }
}
