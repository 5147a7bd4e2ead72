/*
 * An entity with a convention key ID, a nullable Guid TORSARO_ID and two text columns of up to 500
 * characters each.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class ZEN_TORSARO_GAZ_CINSLERI
    {
        public int ID { get; set; }

        public Guid? TORSARO_ID { get; set; }

        [StringLength(500)]
        public string GAZ_CINSI { get; set; }

        [StringLength(500)]
        public string GAZ_FORMULU { get; set; }

        /// <summary>
        /// IS_DIRTY and IS_NEW are bool?, so each has a null state separate from false.
        /// </summary>
        public bool? IS_DIRTY { get; set; }

        public bool? IS_NEW { get; set; }
    }
}
