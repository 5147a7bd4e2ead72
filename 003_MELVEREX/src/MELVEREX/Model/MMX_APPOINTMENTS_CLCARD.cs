/*
 * Entity Framework entity keyed by ID by convention, linking APPOINTMENT_ID to CLCARD_ID with an
 * ORDER_NR. None of the ints is a foreign-key navigation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace MELVEREX.Model
{
    public class MMX_APPOINTMENTS_CLCARD
    {
        public int ID { get; set; }

        public int? APPOINTMENT_ID { get; set; }

        public int? CLCARD_ID { get; set; }

        public int? ORDER_NR { get; set; }

    }
}
