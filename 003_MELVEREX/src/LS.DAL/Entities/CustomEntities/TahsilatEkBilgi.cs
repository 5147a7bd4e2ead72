/*
 * Carries a CURRENCY code and a CURR_RATE, either of which may be null.
 */
using System;

namespace MELVEREX.Entities
{
    public class TahsilatEkBilgi
    {
        public Nullable<short> CURRENCY { get; set; }
        public Nullable<double> CURR_RATE { get; set; }


    }
}
