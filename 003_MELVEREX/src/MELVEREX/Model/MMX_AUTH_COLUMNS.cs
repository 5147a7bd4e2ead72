/*
 * Entity Framework entity keyed by ID by convention, listing column name texts of up to 100
 * characters under a nullable AUTH_TABLE_ID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace MELVEREX.Model
{
    public class MMX_AUTH_COLUMNS
    {
        public int ID { get; set; }

        public int? AUTH_TABLE_ID { get; set; }

        [StringLength(100)]
        public string COLUMN_NAME { get; set; }

        /// <summary>
        /// COLUMN_NAME, ENT_COLUMN_NAME and COLUMN_NAME_DESCR are independent texts, and nothing
        /// here keeps them consistent.
        /// </summary>
        [StringLength(100)]
        public string ENT_COLUMN_NAME { get; set; }

        [StringLength(100)]
        public string COLUMN_NAME_DESCR { get; set; }

    }
}
