using DRANOREL;
using System.Linq.Expressions;

namespace VELRILOR.Business
{
    #region ODEME_DETAY
    /// <summary>
    /// TBL_ODEME_DETAY : Entity
    /// </summary>
    public class BLL_ODEME_DETAY : BllBaseAbstract<DRANOREL.TBL_ODEME_DETAY>
    {
        #region Methods
        #endregion
    }
    #endregion
}
