/*
 * Entity for one row holding nullable int COUNTRY and CITY values and a POSTCODE of at most 21
 * characters. It also has nullable SITEID, RECSTATUS and ORGLOGICREF columns typed as in
 * L_LNGEXCLS and L_REGIMETYP.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_POSTCODE
    {
		[Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> COUNTRY { get; set; }
        public Nullable<int> CITY { get; set; }
        [StringLength(21)]
        public string POSTCODE { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
    }
}
