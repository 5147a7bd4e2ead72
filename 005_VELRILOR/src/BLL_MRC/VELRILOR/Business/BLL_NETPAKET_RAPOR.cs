using DRANOREL;
using System.Linq.Expressions;

namespace VELRILOR.Business
{
    /// <summary>
    /// VW_RPR_NETPAKET_GENEL : Entity
    /// </summary>
    public class BLL_NETPAKET_RAPOR : BllBaseAbstract<DRANOREL.VW_RPR_NETPAKET_GENEL>
    {
        #region Methods
        #endregion
    }
}
