/*
 * Holds an integer ID and three strings, TABLE_NAME, ENT_TABLE_NAME and TABLE_NAME_DESCR, each
 * limited to 100 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_AUTH_TABLE
    {
        public MMX_AUTH_TABLE()
        {

        }

        public int ID { get; set; }
        [StringLength(100)]
        public string TABLE_NAME { get; set; }
        [StringLength(100)]
        public string ENT_TABLE_NAME { get; set; }
        [StringLength(100)]
        public string TABLE_NAME_DESCR { get; set; }

        
    }
}
