/*
 * Binds the generic BllBaseAbstract to TBL_LOKASYON without adding members; all behavior comes
 * from the base.
 */
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_LOKASYON : BllBaseAbstract<TBL_LOKASYON>
    {
        public BLL_LOKASYON() : base()
        {
        }
    }
}
