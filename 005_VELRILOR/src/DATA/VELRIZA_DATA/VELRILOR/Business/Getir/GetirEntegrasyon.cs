/*
 * Talks to the Getir food API over HTTP with JSON bodies and a token header, and declares JSON
 * data shapes used with it. The constructor sets process-wide TLS and Expect-100 options and logs
 * in while no token has been fetched yet. GetGetirTokenAsync builds credentials through setAuth
 * from the first system settings row and stores the token in a static field shared by every
 * instance. HttpGet, HttpPut and HttpPost prefix the relative path with the static base URL, send
 * that token, deserialize a 200 body into T, refresh the token and retry once on 401, and yield
 * default(T) in every other case.
 */
using VELRILOR.Business.Sabit;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;

namespace VELRILOR.Business.Getir
{
    public class GetirEntegrasyon
    {
        #region Tanımlar

        /// <summary>
        /// Static, so one token serves all instances. It starts empty, takes the login response's
        /// token field after a login, and becomes null when login throws. A null value sends the
        /// HTTP helpers back through GetGetirTokenAsync before they send anything.
        /// </summary>
        public static string accessToken = "";
        /// <summary>
        /// Prefixed to every relative path given to the HTTP helpers and to the login path. It is
        /// static and public, so changing it redirects every instance.
        /// </summary>
        public static string GetirServiceUrl = "https://food-external-api-gateway.development.getirapi.com";

        #endregion Tanımlar

        #region Constructor

        /// <summary>
        /// ServicePointManager settings are process-wide, so each construction forces TLS 1.2 and
        /// disables Expect: 100-continue for all HTTP calls in the process. Login runs here only
        /// while accessToken still holds its initial value. After a failed login it is null, and
        /// logging in again is left to the HTTP helpers.
        /// </summary>
        public GetirEntegrasyon()
        {
            ServicePointManager.Expect100Continue = false;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            if (accessToken == "") GetGetirTokenAsync();
        }

        #endregion Constructor

        #region Auth
        /// <summary>
        /// A new BLL_SISTEM is made on each call, so settings are re-read at every login. The first
        /// row from GetAll has its AYAR_JSON deserialized into Ayarlar, and the two Getir keys are
        /// copied into the login body. With no settings row, getSistem is null and the call throws;
        /// inside GetGetirTokenAsync that ends with accessToken set to null.
        /// </summary>
        public GetirAuthHeader setAuth()
        {
            var getSistem = new BLL_SISTEM().GetAll().FirstOrDefault();

            string ayarJson = getSistem.AYAR_JSON;

            var param = JsonConvert.DeserializeObject<Ayarlar>(ayarJson);

            GetirAuthHeader auth = new GetirAuthHeader();
            auth.appSecretKey = param.GY_APP_KEY;
            auth.restaurantSecretKey = param.GY_RESTAURANT_KEY;

            return auth;
        }


        #endregion

        #region http methodlar
        /// <summary>
        /// Blocking GET: each call uses a new HttpClient, and .Result waits on both the send and
        /// the read. Any non-200 status, exception or failed login gives default(T), which is null
        /// for reference types, so failure looks like an empty answer. yenidenDene allows one
        /// refresh: a 401 logs in again and calls with false, so a second 401 returns default
        /// instead of looping.
        /// </summary>
        public T HttpGet<T>(string url, bool yenidenDene = true)
        {
            string responseBody = null;
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    using (var request = new HttpRequestMessage(HttpMethod.Get, GetirServiceUrl + url))
                    {
                        // A null token means the last login failed. One new login is tried. If the
                        // token is still null the call gives up; otherwise it starts over with a
                        // fresh request and the retry allowance intact.
                        if (accessToken == null)
                        {
                            GetGetirTokenAsync();
                            if (accessToken == null) return default(T);
                            return HttpGet<T>(url);
                        }
                        request.Headers.Add("token", accessToken);
                        // ResponseHeadersRead returns once the headers arrive, and the body is
                        // read only on the 200 branch.
                        var result = client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead).Result;
                        if (result.StatusCode == HttpStatusCode.OK)
                        {
                            responseBody = result.Content.ReadAsStringAsync().Result;
                            return JsonConvert.DeserializeObject<T>(responseBody);
                        }
                        else if (result.StatusCode == HttpStatusCode.Unauthorized && yenidenDene)
                        {
                            GetGetirTokenAsync();
                            return HttpGet<T>(url, false);
                        }
                        return default(T);

                    }
                }
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        /// <summary>
        /// Same token and retry flow as HttpGet, but with PUT and no request body. A 200 whose body
        /// string is null gives default(T).
        /// </summary>
        public T HttpPut<T>(string url, bool yenidenDene = true)
        {
            string responseBody = null;
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    using (var request = new HttpRequestMessage(HttpMethod.Put, GetirServiceUrl + url))
                    {
                        if (accessToken == null)
                        {
                            GetGetirTokenAsync();
                            if (accessToken == null) return default(T);
                            return HttpPut<T>(url);
                        }
                        request.Headers.Add("token", accessToken);
                        var result = client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead).Result;
                        if (result.StatusCode == HttpStatusCode.OK)
                        {
                            responseBody = result.Content.ReadAsStringAsync().Result;
                            return responseBody != null ? JsonConvert.DeserializeObject<T>(responseBody) : default(T);
                        }
                        else if (result.StatusCode == HttpStatusCode.Unauthorized && yenidenDene)
                        {
                            GetGetirTokenAsync();
                            return HttpPut<T>(url, false);
                        }
                        return default(T);
                    }
                }
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        /// <summary>
        /// Same token and retry flow as HttpGet. When obje is not null it is sent as UTF-8 JSON.
        /// Each retry passes obje on, so the body is serialized again into a new request.
        /// </summary>
        public T HttpPost<T>(string url, object obje, bool yenidenDene = true)
        {
            string responseBody = null;

            try
            {
                using (HttpClient client = new HttpClient())
                {
                    using (var request = new HttpRequestMessage(HttpMethod.Post, GetirServiceUrl + url))
                    {
                        if (obje != null) request.Content = new StringContent(JsonConvert.SerializeObject(obje), Encoding.UTF8, "application/json");
                        if (accessToken == null)
                        {
                            GetGetirTokenAsync();
                            if (accessToken == null) return default(T);
                            return HttpPost<T>(url, obje);
                        }
                        request.Headers.Add("token", accessToken);
                        var gelen = client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead).Result;
                        responseBody = gelen.Content.ReadAsStringAsync().Result;
                        var cevap = JsonConvert.DeserializeObject<T>(responseBody);
                        if (gelen.StatusCode == HttpStatusCode.OK)
                        {
                            responseBody = gelen.Content.ReadAsStringAsync().Result;
                            return responseBody != null ? JsonConvert.DeserializeObject<T>(responseBody) : default(T);
                        }
                        else if (gelen.StatusCode == HttpStatusCode.Unauthorized && yenidenDene)
                        {
                            GetGetirTokenAsync();
                            return HttpPost<T>(url, obje, false);
                        }
                        else
                            return default(T);
                    }

                }
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        #endregion

        #region Token
        /// <summary>
        /// Blocks until the login round trip ends. It posts the setAuth credentials as indented
        /// JSON to the login path and stores the parsed token field in the static accessToken,
        /// whatever the status code is. Missing settings, a network error or a null parsed response
        /// all raise an exception, which sets accessToken to null.
        /// </summary>
        public void GetGetirTokenAsync()
        {
            try
            {
                string responseBody = null;
                var body = JsonConvert.SerializeObject(setAuth(), Formatting.Indented);
                using (HttpClient client = new HttpClient())
                {
                    using (var request = new HttpRequestMessage(HttpMethod.Post, GetirServiceUrl + "/auth/login"))
                    {
                        using (var stringContent = new StringContent(body, Encoding.UTF8, "application/json"))
                        {
                            request.Content = stringContent;
                            var gelen = client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead).Result;
                            var content = gelen.Content;
                            responseBody = content.ReadAsStringAsync().Result;
                            var cevap = JsonConvert.DeserializeObject<GetirAuthToken>(responseBody);
                            accessToken = cevap.token;
                        }

                    }

                }
            }
            catch (Exception)
            {
                accessToken = null;
            }
        }
        #endregion
    }

    #region Objects
    /// <summary>
    /// JSON data shapes. Json.NET writes these properties under their names as spelled here, so
    /// renaming one changes its JSON key.
    /// </summary>
    public class Location
    {
        public double lat { get; set; }
        public double lon { get; set; }
    }

    public class DeliveryAddress
    {
        public string id { get; set; }
        public string address { get; set; }
        public string aptNo { get; set; }
        public string floor { get; set; }
        public string doorNo { get; set; }
        public string city { get; set; }
        public string district { get; set; }
        public string description { get; set; }
    }

    public class Client
    {
        public string id { get; set; }
        public string name { get; set; }
        public Location location { get; set; }
        public string clientPhoneNumber { get; set; }
        public string contactPhoneNumber { get; set; }
        public DeliveryAddress deliveryAddress { get; set; }
    }

    public class Courier
    {
        public string id { get; set; }
        public double status { get; set; }
        public string name { get; set; }
        public Location location { get; set; }
    }

    /// <summary>
    /// Name and Title are the same pair of tr and en strings, kept as separate types.
    /// </summary>
    public class Name
    {
        public string tr { get; set; }
        public string en { get; set; }
    }

    public class Title
    {
        public string tr { get; set; }
        public string en { get; set; }
    }

    /// <summary>
    /// Entries are untyped objects, so Json.NET fills them with whatever it parses rather than a
    /// typed class; optionCategories in Product works the same way.
    /// </summary>
    public class Options
    {
        public List<object> tr { get; set; }
        public List<object> en { get; set; }
    }

    public class DisplayInfo
    {
        public Title title { get; set; }
        public Options options { get; set; }
    }

    /// <summary>
    /// Count and every price are doubles. The total fields are carried as received, and nothing
    /// here computes them from price and count.
    /// </summary>
    public class Product
    {
        public string id { get; set; }
        public string imageURL { get; set; }
        public string wideImageURL { get; set; }
        public double count { get; set; }
        public string product { get; set; }
        public string chainProduct { get; set; }
        public Name name { get; set; }
        public double price { get; set; }
        public double optionPrice { get; set; }
        public double priceWithOption { get; set; }
        public double totalPrice { get; set; }
        public double totalOptionPrice { get; set; }
        public double totalPriceWithOption { get; set; }
        public List<object> optionCategories { get; set; }
        public DisplayInfo displayInfo { get; set; }
    }

    public class Restaurant
    {
        public string id { get; set; }
    }

    #endregion
}
