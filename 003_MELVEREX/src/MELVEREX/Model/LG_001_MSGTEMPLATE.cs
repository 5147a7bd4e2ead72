/*
 * Holds one template row: a short MSGTYPE, a CODE of up to 25 characters, a NAME of up to 51 and a
 * MSGTEXT of up to 251. These limits are checked only when DataAnnotations validation runs.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_MSGTEMPLATE
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short? MSGTYPE { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        [StringLength(251)]
        public string MSGTEXT { get; set; }
    }
}
