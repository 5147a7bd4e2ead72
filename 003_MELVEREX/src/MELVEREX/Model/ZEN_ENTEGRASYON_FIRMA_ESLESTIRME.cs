/*
 * An entity linking ENTEGRASYON_KOD to KAYNAK_REF, a short? ENTEGRASYON_TUR and
 * ENTEGRASYON_FIRMA_ID. ID is the convention key and every other column may be null.
 */
namespace MELVEREX.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class ZEN_ENTEGRASYON_FIRMA_ESLESTIRME
    {
        public int ID { get; set; }

        [StringLength(150)]
        public string ENTEGRASYON_KOD { get; set; }

        public int? KAYNAK_REF { get; set; }

        public short? ENTEGRASYON_TUR { get; set; }

        public int? ENTEGRASYON_FIRMA_ID { get; set; }
    }
}
