/*
 * Exposes TBL_TERMINAL_HAREKET records through the generic base class, adding nothing.
 */
using DRANOREL;
using DRANOREL.Entity;
using ZEN_DAL.Model;

namespace VELRILOR.Business
{
    public class BLL_TERMINAL_HAREKET : BllBaseAbstract<TBL_TERMINAL_HAREKET>
    {
        
    }
}
