/*
 * Calls the M320 web service over HTTP and returns the raw response text. Each request method
 * first loads the service user from the system settings if it is not loaded yet. It then builds
 * the address from the service root, "/api", the path and a query carrying a time stamp from
 * createTs, and sends the static accessToken as a bearer token. On a 401 it calls getAccessToken
 * and repeats the call once. Because the token is static, a refresh made through one instance is
 * used by all others.
 */
using VELRILOR.Business.Sabit;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Net;
using System.Net.Http;
using System.IO.Compression;
using System.Net.Http.Headers;
using MELVEREX.Model;
using MELVEREX;

namespace VELRILOR.Base
{
    public class M320HttpOps
    {
        /// <summary>
        /// Counts the 401 responses seen by this instance across all three request methods, and is
        /// only ever incremented. Only the first 401 triggers a token refresh and retry. Later ones
        /// make HttpPost and HttpPostWebReq return an empty string and HttpGet return null.
        /// </summary>
        private int tokenKontrolAdeti = 0;
        public static string accessToken = "";

        /// <summary>
        /// One HttpClient is shared by every instance, so HttpPost writes its Authorization header
        /// into DefaultRequestHeaders before each request.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();

        #region M320 client control
        public void m320ClientGetir()
        {
            // Takes the first SBT_SISTEM row and parses its AYAR_JSON. The service user is itself
            // a JSON string inside the ERP_PERSONEL setting, so it is deserialized a second time
            // into VW_001_MMX_CLIENT.
            SBT_SISTEM sistemAyarlari = new BLL_SISTEM().GetAll().FirstOrDefault();
            string sistemAyarlariStr = sistemAyarlari.AYAR_JSON;
            Ayarlar ayars = JsonConvert.DeserializeObject<Ayarlar>(sistemAyarlariStr);

            if (ayars.ERP_PERSONEL != null)
            {
                StaticSinif.m320Kullanici = JsonConvert.DeserializeObject<VW_001_MMX_CLIENT>(ayars.ERP_PERSONEL);
            }
        }
        #endregion

        #region M320 Servis işlemleri
        public string HttpPost(string url, Dictionary<string, string> param)
        {
            if (StaticSinif.m320Kullanici == null)
            {
                m320ClientGetir();
            }

            string result = "";
            string timestand = createTs();
            string firmaDonem = "";

            string originUrl = url;
            // The bare path is kept in originUrl so the retry after a token refresh builds the
            // full address again instead of prefixing it twice. firma_donem is always sent empty.
            url = StaticSinif.m320ServisAdresi + "/api" + url;
            url = url + "?firma_donem=" + firmaDonem + "&client_id=" + StaticSinif.m320Kullanici.ID.ToString() + "&z=" + timestand;

            client.DefaultRequestHeaders.Authorization =
                   new AuthenticationHeaderValue("Bearer", accessToken);

            var content = new FormUrlEncodedContent(param);

            HttpResponseMessage response = client.PostAsync(url, content).GetAwaiter().GetResult();
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                this.tokenKontrolAdeti++;

                if (this.tokenKontrolAdeti <= 1)
                {
                    this.getAccessToken(StaticSinif.m320ServisAdresi + "/token");
                    // The retry returns its own result. If it hits another 401, the counter is
                    // already above 1, so it returns an empty string without refreshing.
                    result = HttpPost(originUrl, param);
                }
            }
            else
            {
                result = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            }

            return result;
        }

        public string HttpPostWebReq(string url, string param)
        {
            if (StaticSinif.m320Kullanici == null)
            {
                m320ClientGetir();
            }


            string result = "";
            string timestand = createTs();
            string firmaDonem = "";

            string originUrl = url;
            url = StaticSinif.m320ServisAdresi + "/api" + url;
            url = url + "?firma_donem=" + firmaDonem + "&client_id=" + StaticSinif.m320Kullanici.ID.ToString() + "&z=" + timestand;


            try
            {
                var paramStr = param;

                var requestContent = Encoding.UTF8.GetBytes(paramStr);

                WebRequest request = WebRequest.Create(url);
                request.Method = "POST";
                request.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + accessToken);
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = requestContent.Length;
                // The timeout is 3 * 60 * 60 * 1000 = 10,800,000 ms, which is three hours.
                request.Timeout = 3 * 60 * 60 * 1000;

                Stream dataStream = request.GetRequestStream();
                dataStream.Write(requestContent, 0, requestContent.Length);
                dataStream.Close();

                WebResponse response = request.GetResponse();
                using (dataStream = response.GetResponseStream())
                {
                    var reader = new StreamReader(dataStream);
                    result = reader.ReadToEnd();
                }
            }
            catch (WebException exw)
            {
                if (exw != null)
                {

                    // A 401 refreshes the token and resends the same body once. Any other status
                    // that came with a response leaves the result empty. A failure with no
                    // response is returned as a serialized IslemSonucuM320 carrying the exception
                    // and Sonuc 99.
                    HttpWebResponse res = exw.Response as HttpWebResponse;
                    if (res != null)
                    {
                        if (res.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            this.tokenKontrolAdeti++;
                            if (this.tokenKontrolAdeti <= 1)
                            {
                                this.getAccessToken(StaticSinif.m320ServisAdresi + "/token");
                                result = HttpPostWebReq(originUrl, param);


                            }
                        }
                    }
                    else
                    {
                        IslemSonucuM320 iso = new IslemSonucuM320();
                        iso.SonucEx = exw;
                        iso.Sonuc = 99;
                        result = JsonConvert.SerializeObject(iso);
                    }
                }
                else
                {
                    IslemSonucuM320 iso = new IslemSonucuM320();
                    iso.SonucEx = "Ex null geldi";
                    iso.Sonuc = 99;
                    result = JsonConvert.SerializeObject(iso);
                }

            }
            catch (Exception ex)
            {
                // Any other exception is also returned as JSON with Sonuc 99 rather than thrown,
                // so callers must parse the text to tell a failure from a normal reply.
                IslemSonucuM320 iso = new IslemSonucuM320();


                iso.SonucEx = ex;


                iso.Sonuc = 99;
                result = JsonConvert.SerializeObject(iso);
            }
            return result;
        }

        public string HttpGet(string url)
        {
            if (StaticSinif.m320Kullanici == null)
            {
                m320ClientGetir();
            }

            string result = null;
            string timestand = createTs();
            string firmaDonem = "";

            string originUrl = url;
            url = StaticSinif.m320ServisAdresi + "/api" + url;
            // Unlike the POST methods, GET sends client_id as -1 rather than the loaded user's ID.
            url = url + "?firma_donem=" + firmaDonem + "&client_id=" + "-1" + "&z=" + timestand;


            try
            {
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                request.Method = "GET";
                request.Accept = "application/json, application/octet-stream";
                request.Headers.Add("Authorization", "Bearer  " + accessToken);
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    StreamReader reader = new StreamReader(response.GetResponseStream());
                    result = reader.ReadToEnd();
                }
            }
            catch (WebException ex)
            {
                // Failures become the returned text instead of exceptions. With no response, the
                // exception message is returned. For statuses other than 401, the server's error
                // body is returned. The first 401 triggers a refresh and retry.
                HttpWebResponse exReponse = (HttpWebResponse)ex.Response;
                if (exReponse == null)
                {
                    result = ex.Message.ToString();
                }
                else if (exReponse.StatusCode == HttpStatusCode.Unauthorized)
                {
                    this.tokenKontrolAdeti++;
                    if (this.tokenKontrolAdeti <= 1)
                    {
                        this.getAccessToken(StaticSinif.m320ServisAdresi + "/token");
                        result = HttpGet(originUrl);
                    }
                }
                else
                {
                    StreamReader reader = new StreamReader(exReponse.GetResponseStream());
                    result = reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                result = ex.Message.ToString();
            }
            return result;
        }

        /// <summary>
        /// Requests a password-grant token with the loaded user's SLSMAN_USERNAME and
        /// SLSMAN_PASSWORD, and stores access_token from the JSON reply in the static accessToken.
        /// Every exception is caught and ignored, so on failure it returns the token held before,
        /// which the caller's single retry then uses.
        /// </summary>
        public string getAccessToken(string url)
        {
            try
            {
                if (StaticSinif.m320Kullanici == null)
                {
                    m320ClientGetir();
                }

                string timestand = createTs();
                url = url + "?z=" + timestand;

                HttpWebRequest req = WebRequest.Create(new Uri(url)) as HttpWebRequest;
                req.Method = "POST";
                req.ContentType = "application/json";
                req.Accept = "application/json";

                byte[] inputBytes = Encoding.UTF8.GetBytes("grant_type=password" + "&username=" + StaticSinif.m320Kullanici.SLSMAN_USERNAME + "&password=" + StaticSinif.m320Kullanici.SLSMAN_PASSWORD);

                req.ContentLength = inputBytes.Length;

                using (Stream stream = req.GetRequestStream())
                {
                    stream.Write(inputBytes, 0, inputBytes.Length);
                }

                string result = null;
                using (HttpWebResponse response = req.GetResponse() as HttpWebResponse)
                {
                    StreamReader reader = new StreamReader(response.GetResponseStream());
                    result = reader.ReadToEnd();
                }

                dynamic stuff = JsonConvert.DeserializeObject(result);
                accessToken = stuff.access_token;
            }
            catch (Exception)
            {

            }
            return accessToken;
        }
        /// <summary>
        /// Builds an 11-character stamp from date parts and a random t from 1 to 8 that is added to
        /// the year. The order is: first hour digit, last two year digits, second hour digit,
        /// zero-based month, first minute digit, day, second minute digit, t. At 14:37 on day 5 of
        /// the third month, with year plus t ending in 27 and t = 3, the parts are 1, 27, 4, 02, 3,
        /// 05, 7 and 3, giving 12740230573.
        /// </summary>
        public string createTs()
        {
            Random generate = new Random();

            int t = generate.Next(1, 9);

            DateTime now = DateTime.Now;
            var yr = (now.Year + t);
            var mo = (now.Month - 1);
            var dt = now.Day;
            var hr = now.Hour;
            var mi = now.Minute;

            var timestand = basaSifirEkle(hr, 2).Substring(0, 1) + (yr).ToString().Substring(2) + basaSifirEkle(hr, 2).Substring(1, 1) + basaSifirEkle(mo, 2) + basaSifirEkle(mi, 2).Substring(0, 1) + basaSifirEkle(dt, 2) + basaSifirEkle(mi, 2).Substring(1, 1) + t;

            return timestand;
        }
        /// <summary>
        /// Left-pads numara with zeros to haneSayisi characters. basaSifirEkle(5, 2) gives 05,
        /// while a longer number, such as 123 at width 2, comes back unchanged.
        /// </summary>
        private string basaSifirEkle(int numara, int haneSayisi)
        {
            string result = "";
            var eklenecekSifirSayisi = haneSayisi - numara.ToString().Length;

            if (eklenecekSifirSayisi >= 0)
            {
                for (int i = 0; i < eklenecekSifirSayisi; i++)
                {
                    result = "0" + result;
                }
            }
            result = result + numara.ToString();

            return result;
        }
        #endregion
    }
}
