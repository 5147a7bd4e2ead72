/*
 * Exposes the inherited generic data operations for TBL_TALEP_HAREKET records unchanged.
 */
using System.Web;
using ZEN_DAL.Model;

namespace ZEN_BLL.Business
{
    public class BLL_TALEP_HAREKET : BllBaseAbstract<TBL_TALEP_HAREKET>
    {
    }
}
