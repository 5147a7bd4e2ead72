/*
 * Partial declaration that adds virtual TBL_BOLGE and TBL_MEDYA navigation properties to
 * TBL_MEDYA_BOLGE.
 */
namespace ZEN_DAL.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class TBL_MEDYA_BOLGE
    {
    
        public virtual TBL_BOLGE TBL_BOLGE { get; set; }
        public virtual TBL_MEDYA TBL_MEDYA { get; set; }
    }
}
