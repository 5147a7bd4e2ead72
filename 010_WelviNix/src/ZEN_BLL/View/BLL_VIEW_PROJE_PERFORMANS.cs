/*
 * Data-access class for VW_PROJE_PERFORMANS rows, with every behavior inherited from
 * BllBaseAbstract.
 */
using System.Linq.Expressions;
using ZEN_DAL;
using ZEN_DAL.Model;
using Modeller.Model;
using System.Data.Entity;
using ZEN_BLL.Database;
using ZEN_BLL.Business;
using ZEN_DAL.Entities;

namespace ZEN_BLL.View
{
    public class BLL_VIEW_PROJE_PERFORMANS : BllBaseAbstract<VW_PROJE_PERFORMANS>
    {
    }
}
