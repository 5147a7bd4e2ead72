using DRANOREL;
using System.Linq.Expressions;
using System.Transactions;

namespace VELRILOR.Business
{
   #region OZELLIK
    /// <summary>
	/// TBL_OZELLIK : Entity
	/// </summary>
    public class BLL_OZELLIK : BllBaseAbstract<DRANOREL.TBL_OZELLIK>
    {
        #region Methods
        #endregion
    }
    #endregion
}
