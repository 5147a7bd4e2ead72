/*
 * Holds one site row under a LOGICALREF key: nullable SITEID, CURFLG, PROGID and SERIAL, a NAME up
 * to 51 characters and a LICENCESTR up to 21.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class L_CAPISITE
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<short> SITEID { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        public Nullable<short> CURFLG { get; set; }
        public Nullable<short> PROGID { get; set; }
        public Nullable<int> SERIAL { get; set; }
        [StringLength(21)]
        public string LICENCESTR { get; set; }
    }
}
