using DRANOREL;
using System.Linq.Expressions;

namespace VELRILOR.Business
{
    #region SBT_CARI_TIP
    /// <summary>
    /// SBT_CARITIP : Entity
    /// </summary>
    public class BLL_SBT_CARI_TIP : BllBaseAbstract<DRANOREL.SBT_CARITIP>
    {
        #region Methods
        #endregion
    }
    #endregion
}
