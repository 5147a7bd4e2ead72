/*
 * Holds one row of three nullable integer references, WSATTASGREF, WSATTVALREF and OPREQREF, under
 * an integer key, with no logic.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_OPATTASG
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? WSATTASGREF { get; set; }
        public int? WSATTVALREF { get; set; }
        public int? OPREQREF { get; set; }
    }
}
