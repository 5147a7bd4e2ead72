using DRANOREL;
using System.Linq.Expressions;

namespace VELRILOR.Business
{
    #region BLL_PUAN
    /// <summary>
    /// TBL_PUAN : Entity
    /// </summary>
    public class BLL_PUAN : BllBaseAbstract<DRANOREL.TBL_PUAN>
    {
        #region Methods
        #endregion
    }
    #endregion
}
