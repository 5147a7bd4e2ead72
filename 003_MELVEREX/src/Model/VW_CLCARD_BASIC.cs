/*
 * Maps a minimal LOGICALREF and CODE row; being a single int key without
 * DatabaseGeneratedOption.None, LOGICALREF is store-generated by EF6 convention.
 */
namespace MELVEREX.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public class VW_CLCARD_BASIC
    {
        [Key]
        public int LOGICALREF { get; set; }
        [StringLength(17)]
        public string CODE { get; set; }
    }
}
