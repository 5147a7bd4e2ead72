/*
 * Ties TBL_BOLGE to BllBaseAbstract and adds no members of its own.
 */
using DRANOREL;
using Newtonsoft.Json;

namespace VELRILOR.Business
{
    public class BLL_BOLGE : BllBaseAbstract<TBL_BOLGE>
    {
    }
}
