// Stand-in for the caller-ID device's WebSocket: CidController.Caller connects to ws://<TBL_CALLERID.IP_ADDRESS>:3010
// and sends each incoming call as a CidSonuc JSON {Numara, HatNo, KonusmaSuresi}. The stand-in keeps every call it is sent,
// answers the sender with the call as recorded ({Sira, Zaman, Numara, HatNo, KonusmaSuresi}) and passes it on to the other
// connected clients (the screens that show the caller). A message that is not such a call is answered {"Hata": ...}.
// Address: ws://127.0.0.1:3010 (TBL_CALLERID.IP_ADDRESS = 127.0.0.1). Over HTTP on the same port: GET /_stub/calls lists
// the calls received, POST /_stub/reset forgets them.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace OutsideServices
{
    class CallerIdDevice
    {
        readonly HttpServer server;
        readonly List<JObject> calls = new List<JObject>();

        public int Port { get; }
        public string Name => "CallerID";
        public string Address => "ws://127.0.0.1:" + Port;

        public CallerIdDevice(int port)
        {
            Port = port;
            server = new HttpServer(IPAddress.Parse("127.0.0.1"), port);
            server.Log.Level = LogLevel.Fatal;
            server.AddWebSocketService<Line>("/", line => line.Device = this);
            server.OnGet += (s, e) =>
            {
                if (e.Request.Url.AbsolutePath == "/_stub/calls")
                    lock (calls) Write(e.Response, 200, new JArray(calls).ToString(Formatting.None));
                else Write(e.Response, 404, "{\"message\":\"not found\"}");
            };
            server.OnPost += (s, e) =>
            {
                if (e.Request.Url.AbsolutePath == "/_stub/reset")
                {
                    lock (calls) calls.Clear();
                    Write(e.Response, 200, "{\"reset\":true}");
                }
                else Write(e.Response, 404, "{\"message\":\"not found\"}");
            };
        }

        public void Start() => server.Start();

        static void Write(WebSocketSharp.Net.HttpListenerResponse response, int status, string json)
        {
            var bytes = Encoding.UTF8.GetBytes(json);
            response.StatusCode = status;
            response.ContentType = "application/json; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        // One connection to the device.
        class Line : WebSocketBehavior
        {
            public CallerIdDevice Device;

            protected override void OnMessage(MessageEventArgs e)
            {
                JObject call;
                try
                {
                    var sent = JObject.Parse(e.Data);
                    string number = (string)sent["Numara"];
                    if (string.IsNullOrWhiteSpace(number)) throw new FormatException("Numara is missing");
                    lock (Device.calls)
                    {
                        call = new JObject
                        {
                            ["Sira"] = Device.calls.Count + 1,
                            ["Zaman"] = DateTime.Now,
                            ["Numara"] = number,
                            ["HatNo"] = (string)sent["HatNo"],
                            ["KonusmaSuresi"] = (double?)sent["KonusmaSuresi"] ?? 0
                        };
                        Device.calls.Add(call);
                    }
                }
                catch (Exception ex) when (ex is JsonException || ex is FormatException || ex is InvalidCastException || ex is ArgumentException)
                {
                    Send(new JObject { ["Hata"] = ex.Message }.ToString(Formatting.None));
                    return;
                }
                string text = call.ToString(Formatting.None);
                Console.WriteLine("{0:HH:mm:ss} [CallerID] call {1}", DateTime.Now, text);
                Send(text);
                foreach (var other in Sessions.Sessions)
                    if (other.ID != ID) Sessions.SendTo(text, other.ID);
            }
        }
    }
}
