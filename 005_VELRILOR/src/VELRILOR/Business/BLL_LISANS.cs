/*
 * Empty class with no members, state or behavior of its own.
 */
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_LISANS
    {
    }
}
