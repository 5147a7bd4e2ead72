/*
 * Ties TBL_BOLUM to BllBaseAbstract and adds no members of its own.
 */
using DRANOREL;
using Newtonsoft.Json;

namespace VELRILOR.Business
{
    public class BLL_BOLUM : BllBaseAbstract<TBL_BOLUM>
    {
    }
}
