/*
 * Entity Framework entity keyed by ID by convention, pairing a nullable AUTH_ID with a
 * 50-character AUTH_NAME and a 10-character CULTURE string.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace MELVEREX.Model
{
    public class MMX_AUTH
    {
        public int ID { get; set; }

        [StringLength(10)]
        public string CULTURE { get; set; }

        public int? AUTH_ID { get; set; }

        [StringLength(50)]
        public string AUTH_NAME { get; set; }

    }
}
