/*
 * Exposes the inherited generic data operations for TBL_CARIKART_DEMO records unchanged.
 */
using System.Web;
using ZEN_DAL.Model;

namespace ZEN_BLL.Business
{
    public class BLL_CARIKART_DEMO : BllBaseAbstract<TBL_CARIKART_DEMO>
    {
    }
}
