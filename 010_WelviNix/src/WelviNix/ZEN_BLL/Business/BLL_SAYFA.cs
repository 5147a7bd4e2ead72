/*
 * Exposes the inherited generic data operations for TBL_SAYFA records unchanged.
 */
using System.Web;
using ZEN_DAL.Model;

namespace ZEN_BLL.Business
{
    public class BLL_SAYFA : BllBaseAbstract<TBL_SAYFA>
    {
    }
}
