/*
 * MVC controller with a single action that renders the default Index view without a model.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace TELVILIN.Controllers
{
    public class MonitorController : Controller
    {
        // GET: Monitor
        public ActionResult Index()
        {
            return View();
        }
    }
}
