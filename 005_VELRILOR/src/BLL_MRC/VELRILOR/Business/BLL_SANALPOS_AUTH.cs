using DRANOREL;
using System.Linq.Expressions;
using System.Transactions;

namespace VELRILOR.Business
{
    /// <summary>
    /// TBL_SANALPOS_AUTH : Entity
    /// </summary>
    public class BLL_SANALPOS_AUTH : BllBaseAbstract<DRANOREL.TBL_SANALPOS_AUTH>
    {
        #region Methods
        #endregion
    }
}
