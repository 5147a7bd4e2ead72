/*
 * Entity with key LOGICALREF and four strings: PCODE and EDICODE capped at 13 characters, PDEF and
 * PDEF2 at 51. A 14-character PCODE fails validation that honours StringLength.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_PCKCODES
    {
		[Key]
        public int LOGICALREF { get; set; }
        [StringLength(13)]
        public string PCODE { get; set; }
        [StringLength(51)]
        public string PDEF { get; set; }
        [StringLength(51)]
        public string PDEF2 { get; set; }
        [StringLength(13)]
        public string EDICODE { get; set; }
    }
}
