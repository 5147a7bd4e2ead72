/*
 * Holds STOCKREF, UNITLINEREF and CLIENTREF references with a nullable PRINTED flag.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_RAF_ETIKETI
    {
        public MMX_RAF_ETIKETI()
        {

        }

        public int ID { get; set; }
        public Nullable<int> STOCKREF { get; set; }
        public Nullable<int> UNITLINEREF { get; set; }
        public Nullable<int> CLIENTREF { get; set; }
        /// <summary>
        /// PRINTED is nullable, so null and false are different values.
        /// </summary>
        public Nullable<bool> PRINTED { get; set; }
    }
}
