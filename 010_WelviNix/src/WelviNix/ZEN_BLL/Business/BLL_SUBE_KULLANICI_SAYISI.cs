/*
 * Exposes the inherited generic data operations for TBL_FIRMA_SUBE_KULLANICI_SAYISI records
 * unchanged.
 */
using System.Web;
using ZEN_DAL.Model;

namespace ZEN_BLL.Business
{
    public class BLL_SUBE_KULLANICI_SAYISI : BllBaseAbstract<TBL_FIRMA_SUBE_KULLANICI_SAYISI>
    {
    }
}
