/*
 * Base data access for TBL_URUN_BIRIM_OZELLIK, adding nothing to BllBaseAbstract.
 */
using VELRILOR.Base;
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_URUN_BIRIM_OZELLIK : BllBaseAbstract<TBL_URUN_BIRIM_OZELLIK>
    {
    }
}
