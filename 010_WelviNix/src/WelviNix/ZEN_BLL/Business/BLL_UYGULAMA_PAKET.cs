/*
 * Exposes the inherited generic data operations for TBL_UYGULAMA_PAKET records unchanged.
 */
using System.Web;
using ZEN_DAL.Model;

namespace ZEN_BLL.Business
{
    public class BLL_UYGULAMA_PAKET : BllBaseAbstract<TBL_UYGULAMA_PAKET>
    {
    }
}
