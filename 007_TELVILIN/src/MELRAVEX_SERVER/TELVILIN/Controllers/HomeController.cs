/*
 * MVC controller whose one action returns the default Index view.
 */
using System.Web.Mvc;

namespace TELVILIN.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        
    }
}
