/*
 * Flat entity with key LOGICALREF, INFOTECHID capped at 51 characters, a nullable CREATIONDATE,
 * and two nullable shorts, WARNINGS and ACTIVATED. No logic is attached.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_MAPCONFIG
    {
		[Key]
        public int LOGICALREF { get; set; }
        [StringLength(51)]
        public string INFOTECHID { get; set; }
        public Nullable<System.DateTime> CREATIONDATE { get; set; }
        public Nullable<short> WARNINGS { get; set; }
        public Nullable<short> ACTIVATED { get; set; }
    }
}
