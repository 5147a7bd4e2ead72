using DRANOREL;
using System.Linq.Expressions;

namespace VELRILOR.Business
{
    #region MSMART_ONAY
    /// <summary>
    /// TBL_MSMART_ONAY : Entity
    /// </summary>
    public class BLL_MSMART_ONAY : BllBaseAbstract<DRANOREL.TBL_MSMART_ONAY>
    {
        #region Methods
        #endregion
    }
    #endregion
}
