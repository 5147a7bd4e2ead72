/*
 * An entity declaring just LOGICALREF, flagged as its key.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class VW_MMX_DYN_PAGE_CLIENT
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
