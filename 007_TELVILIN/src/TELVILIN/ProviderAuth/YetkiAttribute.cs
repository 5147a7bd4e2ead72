using System.Net;
using System.Net.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using TELVILIN.Araclar;

namespace TELVILIN.ProviderAuth
{
    // Lets the action run only for a signed-in end user: the header "kbl" holds the encrypted user
    // that the mPaket login (Auth/SmartNetPaketGiris) handed out.
    public class YetkiAttribute : AuthorizationFilterAttribute
    {
        public override void OnAuthorization(HttpActionContext actionContext)
        {
            if (new YardimciMetodlar().KullaniciGetirCookie("kbl").Sonuc != 1)
                actionContext.Response = actionContext.Request.CreateResponse(HttpStatusCode.Unauthorized);
        }
    }
}
