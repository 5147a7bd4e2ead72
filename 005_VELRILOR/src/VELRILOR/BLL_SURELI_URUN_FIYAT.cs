/*
 * Exposes TBL_SURELI_URUN_FIYAT records through the generic base class, adding nothing.
 */
using DRANOREL;
using DRANOREL.Entity;
using ZEN_DAL.Model;

namespace VELRILOR.Business
{
    public class BLL_SURELI_URUN_FIYAT : BllBaseAbstract<TBL_SURELI_URUN_FIYAT>
    {
    }
}
