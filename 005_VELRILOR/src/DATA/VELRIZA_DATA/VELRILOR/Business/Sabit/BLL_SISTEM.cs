/*
 * Binds BllBaseAbstract to SBT_SISTEM; setAuth and setHeader read AYAR_JSON from its first row.
 */
using DRANOREL;

namespace VELRILOR.Business.Sabit
{
    public class BLL_SISTEM : BllBaseAbstract<SBT_SISTEM>
    {

    }
}
