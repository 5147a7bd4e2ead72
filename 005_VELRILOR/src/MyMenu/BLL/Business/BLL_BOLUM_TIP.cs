/*
 * Ties TBL_BOLUM_TIP to BllBaseAbstract and adds no members of its own.
 */
using DRANOREL;
using Newtonsoft.Json;

namespace VELRILOR.Business
{
    public class BLL_BOLUM_TIP : BllBaseAbstract<TBL_BOLUM_TIP>
    {
    }
}
