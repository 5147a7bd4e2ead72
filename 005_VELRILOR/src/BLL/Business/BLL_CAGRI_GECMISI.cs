/*
 * Ties TBL_CAGRI_GECMISI to BllBaseAbstract and adds no members of its own.
 */
using DRANOREL;
using Newtonsoft.Json;

namespace VELRILOR.Business
{
    public class BLL_CAGRI_GECMISI : BllBaseAbstract<TBL_CAGRI_GECMISI>
    {
    }
}
