using VELRILOR.Base;
using DRANOREL;

namespace VELRILOR.Business
{
    /// <summary>
    /// Adds nothing of its own; all data access for TBL_URUN_KATEGORI comes from BllBaseAbstract.
    /// </summary>
    public class BLL_KATEGORI:BllBaseAbstract<TBL_URUN_KATEGORI>
    {

    }
}
