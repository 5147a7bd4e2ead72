using DRANOREL;
using System.Linq.Expressions;
using System.Transactions;

namespace VELRILOR.Business
{
    #region OZELLIK_SECENEK
    /// <summary>
	/// TBL_OZELLIK_SECENEK : Entity
	/// </summary>
    public class BLL_OZELLIK_SECENEK : BllBaseAbstract<DRANOREL.TBL_OZELLIK_SECENEK>
    {
        #region Methods
        #endregion
    }
    #endregion
}
