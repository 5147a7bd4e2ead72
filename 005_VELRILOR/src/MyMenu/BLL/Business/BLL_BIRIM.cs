/*
 * Ties TBL_BIRIM to BllBaseAbstract and adds no members of its own.
 */
using DRANOREL;
using Newtonsoft.Json;

namespace VELRILOR.Business
{
    public class BLL_BIRIM : BllBaseAbstract<TBL_BIRIM>
    {
    }
}
