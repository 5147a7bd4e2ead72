// Stand-in for the M320 / Logo ERP middleware, called by M320HttpOps (TELVILIN's Yonetim/Ortak controllers) and by the
// service pages' W_SERVIS calls, at the address in SBT_SISTEM.AYAR_JSON's ERP_SERVIS_ADRESI. Only the paths the code
// calls:
//   POST /token                 body grant_type=password&username=..&password=.. (sent as application/json, read as a form)
//                               -> {access_token, token_type, expires_in}; the user is the ERP_PERSONEL user (SLSMAN_USERNAME /
//                               SLSMAN_PASSWORD), known to the stand-in through POST /_stub/users.
//   POST /api/Belge/SiparisKaydet            eklenecek_siparisler=[{ORDER_FICHE:{PK_ID,..},ORDER_DETAILS:[..]}]
//   POST /api/Belge/UretimFisiKaydet         eklenecek_stokfisleri=[{STFICHE:{LOGICALREF,..},STLINE:[..]}]
//   POST /api/Musteri/CariEkleGuncelle       code_prefix=..&cari_json={LG_001_CLCARD}
//   POST /api/Malzeme/MalzemeMaaliyetUrunBirimBazli  urunBirimIdListesi=[ERP unit ids]
//   POST /WebBinding/W_SERVIS.aspx?t=SiparisKaydet|UretimFisiKaydet&key=..  (the older binding: the same two saves, by key)
// The /api paths need "Authorization: Bearer <token>" (401 otherwise, on which the client fetches a token and tries again).
// Every answer is an IslemSonucuM320 {Sonuc, SonucMesaji, SonucJSON, SonucEx}. A save stores each document it receives,
// gives it an ERP reference, and answers SonucJSON = the caller's ids (PK_ID / LOGICALREF) it stored now, SonucMesaji = those
// it already held (comma-separated), Sonuc 1 (all new) or 2 (some were already there). CariEkleGuncelle adds or updates
// (by CODE) a customer card and answers it with its LOGICALREF and CODE. MalzemeMaaliyetUrunBirimBazli answers the costs
// given through POST /_stub/malzeme for the units asked. Address: http://127.0.0.1:8088.
// Seeding (JSON): POST /_stub/users [{"username","password"}], POST /_stub/malzeme [{"LOGICALREF","TANIMLI_SATIN_ALMA_FIYAT",
// "SON_SATIN_ALMA_FIYAT"}]; GET /_stub/state shows what was received; POST /_stub/reset.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace OutsideServices
{
    class M320Erp : HttpStandIn
    {
        class Document { public int Ref; public int CallerId; public string ClientId; public JObject Json; }

        readonly Dictionary<string, string> users = new Dictionary<string, string>(StringComparer.Ordinal);
        readonly Dictionary<string, string> tokens = new Dictionary<string, string>(StringComparer.Ordinal);
        readonly List<Document> orders = new List<Document>(), stockSlips = new List<Document>();
        readonly List<JObject> cards = new List<JObject>();
        readonly Dictionary<string, JObject> costs = new Dictionary<string, JObject>(StringComparer.Ordinal);
        int lastRef;

        public M320Erp(int port) : base(port) { }
        public override string Name => "M320";
        public override string Address => "http://127.0.0.1:" + Port;

        protected override Reply Handle(Request req)
        {
            if (req.Path.StartsWith("/_stub/")) return Admin(req);
            if (req.Method != "POST") throw NotFound(req);
            if (req.Path == "/token") return Token(req);

            if (req.Path.Equals("/WebBinding/W_SERVIS.aspx", StringComparison.OrdinalIgnoreCase))
            {
                if (string.IsNullOrEmpty(req.Query["key"])) throw new StandInError(403, "key is missing");
                switch (req.Query["t"])
                {
                    case "SiparisKaydet": return Save(req, orders, "eklenecek_siparisler", "ORDER_FICHE", "PK_ID");
                    case "UretimFisiKaydet": return Save(req, stockSlips, "eklenecek_stokfisleri", "STFICHE", "LOGICALREF");
                }
                throw new StandInError(404, "No method t=" + req.Query["t"]);
            }

            if (!req.Path.StartsWith("/api/")) throw NotFound(req);
            var auth = (req.Headers["Authorization"] ?? "").Trim();
            string token = auth.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? auth.Substring(7).Trim() : "";
            if (!tokens.ContainsKey(token)) throw new StandInError(401, "Authorization has been denied for this request.");

            switch (req.Path)
            {
                case "/api/Belge/SiparisKaydet": return Save(req, orders, "eklenecek_siparisler", "ORDER_FICHE", "PK_ID");
                case "/api/Belge/UretimFisiKaydet": return Save(req, stockSlips, "eklenecek_stokfisleri", "STFICHE", "LOGICALREF");
                case "/api/Musteri/CariEkleGuncelle": return SaveCard(req);
                case "/api/Malzeme/MalzemeMaaliyetUrunBirimBazli": return Costs(req);
            }
            throw NotFound(req);
        }

        // OAuth password grant, as the ERP's token endpoint answers it.
        Reply Token(Request req)
        {
            var form = req.Form();
            form.TryGetValue("grant_type", out var grant);
            form.TryGetValue("username", out var user);
            form.TryGetValue("password", out var password);
            if (grant != "password") return Reply.Json(new JObject { ["error"] = "unsupported_grant_type" }, 400);
            if (user == null || !users.TryGetValue(user, out var known) || known != password)
                return Reply.Json(new JObject { ["error"] = "invalid_grant", ["error_description"] = "The user name or password is incorrect." }, 400);
            // This token stays valid until POST /_stub/reset whatever expires_in says, while an
            // OAuth server stops taking a token once its expires_in seconds have passed. So here a
            // 401 on /api comes only for a token the stub never issued or has forgotten after a
            // reset.
            string token = Guid.NewGuid().ToString("N");
            tokens[token] = user;
            return Reply.Json(new JObject { ["access_token"] = token, ["token_type"] = "bearer", ["expires_in"] = 86399, ["userName"] = user });
        }

        static Reply Result(int sonuc, string mesaji, string json) =>
            Reply.Json(new JObject { ["Sonuc"] = sonuc, ["SonucMesaji"] = mesaji, ["SonucJSON"] = json, ["SonucEx"] = null });

        static JArray ListField(Dictionary<string, string> form, string name)
        {
            if (!form.TryGetValue(name, out var text) || string.IsNullOrWhiteSpace(text)) throw new StandInError(400, name + " is missing");
            try { return JArray.Parse(text); }
            catch (JsonException e) { throw new StandInError(400, name + " is not a JSON list: " + e.Message); }
        }

        // Stores each document; keyed by the caller's id (header.idName). Ids of 0 or less are the callers' temporary ids of
        // grouped documents: each of those is a new document.
        Reply Save(Request req, List<Document> store, string field, string header, string idName)
        {
            var docs = ListField(req.Form(), field);
            var stored = new List<int>();
            var held = new List<int>();
            foreach (JObject doc in docs)
            {
                var head = doc[header] as JObject ?? throw new StandInError(400, "A document has no " + header);
                int id = (int?)head[idName] ?? throw new StandInError(400, "A document has no " + header + "." + idName);
                if (id > 0 && store.Any(d => d.CallerId == id)) { held.Add(id); continue; }
                store.Add(new Document { Ref = ++lastRef, CallerId = id, ClientId = req.Query["client_id"], Json = doc });
                stored.Add(id);
            }
            return Result(held.Count == 0 ? 1 : 2, string.Join(",", held), JsonConvert.SerializeObject(stored));
        }

        Reply SaveCard(Request req)
        {
            var form = req.Form();
            if (!form.TryGetValue("cari_json", out var text) || string.IsNullOrWhiteSpace(text)) throw new StandInError(400, "cari_json is missing");
            form.TryGetValue("code_prefix", out var prefix);
            var card = JObject.Parse(text);
            string code = (string)card["CODE"];
            var existing = string.IsNullOrEmpty(code) ? null : cards.FirstOrDefault(c => (string)c["CODE"] == code);
            if (existing != null)
            {
                foreach (var p in card.Properties().Where(p => p.Name != "LOGICALREF" && p.Value.Type != JTokenType.Null))
                    existing[p.Name] = p.Value;
                card = existing;
            }
            else
            {
                card["LOGICALREF"] = ++lastRef;
                if (string.IsNullOrEmpty(code)) card["CODE"] = (prefix ?? "") + "." + ((int)card["LOGICALREF"]).ToString("D6", CultureInfo.InvariantCulture);
                cards.Add(card);
            }
            return Result(1, "", card.ToString(Formatting.None));
        }

        Reply Costs(Request req)
        {
            var ids = ListField(req.Form(), "urunBirimIdListesi").Select(t => Convert.ToString(((JValue)t).Value, CultureInfo.InvariantCulture));
            var answer = new JArray(ids.Where(costs.ContainsKey).Distinct().Select(id => costs[id]));
            return Result(1, "", answer.ToString(Formatting.None));
        }

        Reply Admin(Request req)
        {
            switch (req.Method + " " + req.Path)
            {
                case "POST /_stub/reset":
                    users.Clear(); tokens.Clear(); orders.Clear(); stockSlips.Clear(); cards.Clear(); costs.Clear();
                    return Reply.Json(new JObject { ["reset"] = true });

                case "POST /_stub/users":
                    foreach (var u in AsList(req.Json()))
                        users[(string)u["username"] ?? throw new StandInError(400, "username is missing")] = (string)u["password"] ?? "";
                    return Reply.Json(new JArray(users.Keys));

                case "POST /_stub/malzeme":
                    foreach (var m in AsList(req.Json()))
                    {
                        string id = Convert.ToString(((JValue)(m["LOGICALREF"] ?? throw new StandInError(400, "LOGICALREF is missing"))).Value, CultureInfo.InvariantCulture);
                        costs[id] = new JObject
                        {
                            ["LOGICALREF"] = m["LOGICALREF"],
                            ["TANIMLI_SATIN_ALMA_FIYAT"] = m["TANIMLI_SATIN_ALMA_FIYAT"],
                            ["SON_SATIN_ALMA_FIYAT"] = m["SON_SATIN_ALMA_FIYAT"]
                        };
                    }
                    return Reply.Json(new JArray(costs.Values));

                case "GET /_stub/state":
                    JArray Docs(List<Document> l) => new JArray(l.Select(d => new JObject
                        { ["ref"] = d.Ref, ["callerId"] = d.CallerId, ["client_id"] = d.ClientId, ["document"] = d.Json }));
                    return Reply.Json(new JObject
                    {
                        ["siparisler"] = Docs(orders), ["stokFisleri"] = Docs(stockSlips), ["cariler"] = new JArray(cards),
                        ["malzeme"] = new JArray(costs.Values), ["users"] = new JArray(users.Keys)
                    });
            }
            throw NotFound(req);
        }

        static IEnumerable<JToken> AsList(JToken t) => t is JArray a ? (IEnumerable<JToken>)a : new[] { t };
    }
}
