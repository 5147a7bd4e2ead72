/*
 * Entity Framework entity keyed by ID by convention, pairing stock, warehouse and fiche references
 * with a decimal AMOUNT and two dates.
 */
using System;
using System.ComponentModel.DataAnnotations;


namespace MELVEREX.Model
{
    public class MMX_001_SAYIM
    {
        public int ID { get; set; }

        public int? STOCKREF { get; set; }

        public decimal? AMOUNT { get; set; }

        public int? WAREHOUSEREF { get; set; }

        public DateTime? DATE { get; set; }


        public int? FICHEREF { get; set; }
        public DateTime? FICHE_DATE { get; set; }
        public int? CLIENT_ID { get; set; }

        /// <summary>
        /// IS_SYNC is a nullable bool, so it has three states: true, false and null.
        /// </summary>
        public bool? IS_SYNC { get; set; }
    }
}
