/*
 * Carries an integer key and three length-limited strings; the class is partial, so other
 * declarations of it may add members.
 */
using System.Data.Entity;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_SBT_BILDIRIM_MODUL
    {

        public MMX_SBT_BILDIRIM_MODUL()
        {

        }

        /// <summary>
        /// DatabaseGeneratedOption.None means the database does not create this value, so code must
        /// set a unique ID before inserting.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        [StringLength(50)]
        public string KODU { get; set; }
        [StringLength(250)]
        public string ADI { get; set; }
        [StringLength(250)]
        public string CSS_CLASS { get; set; }

    }
}
