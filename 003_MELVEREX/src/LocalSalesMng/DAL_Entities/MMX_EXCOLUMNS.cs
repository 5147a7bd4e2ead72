/*
 * Holds an ALAN_ADI and ALAN_DEGER pair with an ALAN_TIP code, a SIRA number and a MODUL_ID, plus
 * three spare OZEL_ALAN strings of up to 50 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_EXCOLUMNS
    {
        public MMX_EXCOLUMNS()
        {

        }

        public int ID { get; set; }
        [StringLength(250)]
        public string ALAN_ADI { get; set; }
        /// <summary>
        /// ALAN_DEGER is a string of up to 250 characters whatever ALAN_TIP says, so typed values
        /// are kept in text form.
        /// </summary>
        [StringLength(250)]
        public string ALAN_DEGER { get; set; }
        public Nullable<int> ALAN_TIP { get; set; }
        public Nullable<int> SIRA { get; set; }
        public Nullable<int> MODUL_ID { get; set; }
        [StringLength(50)]
        public string OZEL_ALAN1 { get; set; }
        [StringLength(50)]
        public string OZEL_ALAN2 { get; set; }
        [StringLength(50)]
        public string OZEL_ALAN3 { get; set; }
    }
}
