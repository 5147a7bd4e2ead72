/*
 * Holds an integer Id and six nullable fields; any field left unset stays null rather than taking
 * its type's default.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_BELGE_GONDER
    {
        public MMX_BELGE_GONDER()
        {

        }
        public int Id { get; set; }
        public Nullable<int> CariId { get; set; }
        public Nullable<short> BelgeTuru { get; set; }
        public Nullable<DateTime> Tarih { get; set; }
        public Nullable<short> Ay { get; set; }
        /// <summary>
        /// Gonderildi is a nullable bool, so readers must treat null as a third state besides true
        /// and false.
        /// </summary>
        public Nullable<bool> Gonderildi { get; set; }
        public Nullable<DateTime> OlusturmaTarihi { get; set; }
    }
}
