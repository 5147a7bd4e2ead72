/*
 * Ties TBL_BILDIRIM_HAREKET to BllBaseAbstract and adds no members of its own.
 */
using DRANOREL;
using Newtonsoft.Json;

namespace VELRILOR.Business
{
    public class BLL_BILDIRIM_HAREKET : BllBaseAbstract<TBL_BILDIRIM_HAREKET>
    {
    }
}
