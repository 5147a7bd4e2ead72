/*
 * An entity with a supplied ID, a name and short code, an unbounded SONRAKI_ASAMA_JSON column, two
 * short? columns, and strings for icons and a CSS class.
 */
namespace MELVEREX.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class ZEN_SBT_TUP_HAREKET
    {
        /// <summary>
        /// DatabaseGeneratedOption.None means the database does not issue IDs, so a row needs its
        /// ID set before insert.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }

        [StringLength(250)]
        public string ADI { get; set; }

        [StringLength(50)]
        public string KISA_KOD { get; set; }

        /// <summary>
        /// SONRAKI_ASAMA_JSON has no StringLength cap, and this class does not parse its content.
        /// </summary>
        public string SONRAKI_ASAMA_JSON { get; set; }

        [StringLength(50)]
        public string MODUL_KODU { get; set; }

        public short? GIRIS_CIKIS { get; set; }

        public short? DOLULUK_DURUMU { get; set; }

        [StringLength(50)]
        public string FA_ICON { get; set; }

        [StringLength(50)]
        public string ION_ICON { get; set; }

        [StringLength(250)]
        public string CSS_CLASS { get; set; }

        [StringLength(250)]
        public string OZEL_ALAN { get; set; }

        public double? OZEL_ALAN2 { get; set; }
    }
}
