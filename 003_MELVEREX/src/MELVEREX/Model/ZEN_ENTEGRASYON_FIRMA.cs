/*
 * An entity with a convention key ID, an optional ENT_CARI_ID and text columns.
 */
namespace MELVEREX.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class ZEN_ENTEGRASYON_FIRMA
    {
        public int ID { get; set; }

        public int? ENT_CARI_ID { get; set; }

        [StringLength(150)]
        public string ENT_FIRMA_KODU { get; set; }

        [StringLength(250)]
        public string ENT_FIRMA_UNVANI { get; set; }

        [StringLength(150)]
        public string ENT_UYGULAMA { get; set; }

        /// <summary>
        /// ENT_JSON has no StringLength, so this class puts no cap on the text and neither parses
        /// nor validates it.
        /// </summary>
        public string ENT_JSON { get; set; }
    }
}
