/*
 * MVC controller whose one action renders the default Index view.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace TELVILIN.Controllers
{
    public class DynController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
