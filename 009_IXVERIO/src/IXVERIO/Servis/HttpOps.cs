using System.Net;
using System.Text;

namespace IXVERIO.Servis
{
    // Posts a form-encoded body to the ERP web service (/WebBinding/W_SERVIS.aspx) and returns its answer.
    public class HttpOps
    {
        public string HttpPost(string url, string formBody)
        {
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                return client.UploadString(url, formBody);
            }
        }
    }
}
