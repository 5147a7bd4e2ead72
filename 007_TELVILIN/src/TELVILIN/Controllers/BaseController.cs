/*
 * Declares a Web API controller with only an empty parameterless constructor, so it adds nothing
 * to ApiController.
 */
using VELRILOR.Business;
using DRANOREL;
using System.Collections.Generic; using System.Linq; using System.Net; using System.Net.Http; using System.Threading.Tasks; using System.Web.Http.Description;
using System.Web.Http.Results;
using System.Security.Cryptography;
using System.Web.Hosting;
using System.Web;
using System.Web.Http;

namespace TELVILIN.Controllers
{
    public class BaseController : ApiController
    {
        public BaseController()
        {
        }
    }
}
