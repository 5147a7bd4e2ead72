using System.Web;
using System.Web.Http;

namespace TELVILIN
{
    public class WebApiApplication : HttpApplication
    {
        protected void Application_Start()
        {
            // Actions are called by name: api/{controller}/{action}/{id}
            GlobalConfiguration.Configure(config => config.Routes.MapHttpRoute(
                "DefaultApi", "api/{controller}/{action}/{id}", new { id = RouteParameter.Optional }));
        }
    }
}
