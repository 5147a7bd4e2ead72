/*
 * Stores a JSON_DATA text payload with an OP_DATE; the JSON is kept as a raw string and is not
 * parsed here.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_OS_NOTIFY
    {

        public MMX_OS_NOTIFY()
        {

        }
        public int ID { get; set; }
        public Nullable<System.DateTime> OP_DATE { get; set; }
        public string JSON_DATA { get; set; }
    }
}
