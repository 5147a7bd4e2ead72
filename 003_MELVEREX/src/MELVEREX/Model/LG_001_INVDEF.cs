/*
 * An entity whose only declared property is the LOGICALREF key.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_INVDEF
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
