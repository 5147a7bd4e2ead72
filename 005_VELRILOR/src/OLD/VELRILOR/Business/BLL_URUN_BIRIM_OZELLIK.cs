using VELRILOR.Base;
using VELRILOR.EsnekYapi;
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_URUN_BIRIM_OZELLIK : BllBaseAbstract<TBL_URUN_BIRIM_OZELLIK>
    {
    }
}
