// Stand-in for the Yemeksepeti "Integration" SOAP service (an ASMX service: SOAP 1.1, namespace http://tempuri.org/), called
// by VELRILOR.YS_Entegrasyon.IntegrationSoapClient through YemekSepetiEntegrasyon. Only the operations the code calls:
// GetRestaurantList, GetAllMessages, GetMessage, MessageSuccessful, UpdateOrder, UpdateRestaurantState, GetRestaurantStatus,
// GetMenu, GetRestaurantPromotions, GetRestaurantDeliveryAreas, UpdateRestaurantDeliveryAreaState, SetRestaurantServiceTime,
// SetRestaurantForOrder (push mode: the restaurant takes the order; true when the account holds the order).
// Every call carries the AuthHeader (UserName, Password) SOAP header, checked against the accounts the stand-in holds.
// An account keeps its restaurants (state, service time, delivery areas), its menu, its promotions and its queue of order
// messages; the update operations change that state and the read operations answer from it. DataSet results are written
// as an ASMX service writes a DataSet (schema, then diffgram); order messages as XML text.
// Endpoint: http://127.0.0.1:8085/Integration.asmx. Seeding (JSON): POST /_stub/restaurants, POST /_stub/orders;
// GET /_stub/state?UserName=.. shows an account; POST /_stub/reset empties the stand-in.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace OutsideServices
{
    class YemeksepetiIntegration : HttpStandIn
    {
        const string Tns = "http://tempuri.org/";
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly string[] States = { "Open", "HugeDemand", "Closed" };
        static readonly string[] OrderStates =
            { "Accepted", "Rejected", "Delivered", "ReadyByMerchant", "CanceledByMerchant", "DeliveredByMerchant", "CourierPickedUp" };

        class Area { public string AreaId, AreaName; public bool IsOpen; }
        class Restaurant
        {
            public string CatalogName, CategoryName, Name, State = "Open";
            public int? ServiceTime;
            public List<Area> Areas = new List<Area>();
        }
        class Order
        {
            public int MessageId;
            public string Id, State = "New", Reason;
            public bool Acknowledged, Taken;
            public XElement Xml;
        }
        class Account
        {
            public string UserName, Password;
            public List<Restaurant> Restaurants = new List<Restaurant>();
            public List<JObject> Products = new List<JObject>(), Options = new List<JObject>(), Promotions = new List<JObject>();
            public List<Order> Orders = new List<Order>();
        }

        readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>(StringComparer.Ordinal);
        int lastMessageId, lastOrderId;

        public YemeksepetiIntegration(int port) : base(port) { }
        public override string Name => "Yemeksepeti";
        public override string Address => "http://127.0.0.1:" + Port + "/Integration.asmx";

        protected override Reply Handle(Request req)
        {
            if (req.Path.StartsWith("/_stub/")) return Admin(req);
            if (!req.Path.Equals("/Integration.asmx", StringComparison.OrdinalIgnoreCase) || req.Method != "POST") throw NotFound(req);
            return Soap(req);
        }

        // A SOAP fault, as the ASMX service answers an error.
        protected override Reply Error(int status, string message)
        {
            if (status == 404) return base.Error(status, message);
            var sb = new StringBuilder();
            using (var w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteStartElement("soap", "Body", SoapNs);
                w.WriteStartElement("soap", "Fault", SoapNs);
                w.WriteElementString("faultcode", status == 500 ? "soap:Server" : "soap:Client");
                w.WriteElementString("faultstring", message);
                w.WriteEndElement(); w.WriteEndElement(); w.WriteEndElement();
            }
            return Reply.Xml("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + sb, 500);
        }

        #region SOAP operations

        Reply Soap(Request req)
        {
            var doc = new XmlDocument();
            try { doc.LoadXml(req.Body); }
            catch (XmlException e) { throw new StandInError(400, "The request is not XML: " + e.Message); }
            var ns = new XmlNamespaceManager(doc.NameTable);
            // Only the SOAP 1.1 envelope namespace is looked for. A SOAP 1.2 envelope therefore
            // finds no operation and is answered with a fault, whereas an ASMX service accepts
            // SOAP 1.2 as well by default.
            ns.AddNamespace("s", SoapNs);
            var op = doc.SelectSingleNode("/s:Envelope/s:Body/*", ns) as XmlElement;
            if (op == null || op.NamespaceURI != Tns) throw new StandInError(400, "No operation in the SOAP body");
            var auth = doc.SelectSingleNode("/s:Envelope/s:Header/*[local-name()='AuthHeader']", ns) as XmlElement;
            Account acc = Authenticate(Child(auth, "UserName"), Child(auth, "Password"));
            string P(string name) => Child(op, name);

            // The operation is picked by the local name of the first element in the body, and the
            // SOAPAction HTTP header is ignored. By default an ASMX service routes a request by
            // its SOAPAction header instead.
            switch (op.LocalName)
            {
                case "GetRestaurantList":
                    return Result(op.LocalName, Set("RestaurantList", Table("Restaurants",
                        new[] { "CatalogName", "CategoryName" }, new[] { typeof(string), typeof(string) },
                        acc.Restaurants.Select(r => new object[] { r.CatalogName, r.CategoryName }))));

                case "GetAllMessages":
                {
                    var waiting = acc.Orders.Where(o => !o.Acknowledged).ToList();
                    return Result(op.LocalName, waiting.Count == 0 ? null
                        : new XElement("messages", waiting.Select(o => o.Xml)).ToString(SaveOptions.DisableFormatting));
                }

                case "GetMessage":
                {
                    var first = acc.Orders.FirstOrDefault(o => !o.Acknowledged);
                    return Result(op.LocalName, first?.Xml.ToString(SaveOptions.DisableFormatting));
                }

                case "MessageSuccessful":
                {
                    int messageId = XmlConvert.ToInt32(Required(P("messageId"), "messageId"));
                    var order = acc.Orders.FirstOrDefault(o => o.MessageId == messageId)
                        ?? throw new StandInError(400, "No message " + messageId);
                    order.Acknowledged = true;
                    return Result(op.LocalName, (string)null);
                }

                case "UpdateOrder":
                {
                    decimal orderId = XmlConvert.ToDecimal(Required(P("orderId"), "orderId"));
                    string state = OneOf(P("orderState"), OrderStates, "orderState");
                    var order = acc.Orders.FirstOrDefault(o => decimal.TryParse(o.Id, NumberStyles.Number, CultureInfo.InvariantCulture, out var id) && id == orderId)
                        ?? throw new StandInError(400, "No order " + orderId.ToString(CultureInfo.InvariantCulture));
                    order.State = state;
                    order.Reason = P("reason");
                    return Result(op.LocalName, "Order " + order.Id + " is now " + state);
                }

                case "SetRestaurantForOrder":
                {
                    decimal orderId = XmlConvert.ToDecimal(Required(P("orderId"), "orderId"));
                    var order = acc.Orders.FirstOrDefault(o => decimal.TryParse(o.Id, NumberStyles.Number, CultureInfo.InvariantCulture, out var id) && id == orderId);
                    if (order != null) order.Taken = true;
                    return Result(op.LocalName, XmlConvert.ToString(order != null));
                }

                case "UpdateRestaurantState":
                {
                    var r = FindRestaurant(acc, P("catalogName"), P("categoryName"));
                    r.State = OneOf(P("restaurantState"), States, "restaurantState");
                    return Result(op.LocalName, "Restaurant " + r.CatalogName + "/" + r.CategoryName + " is now " + r.State);
                }

                case "GetRestaurantStatus":
                {
                    var r = FindRestaurant(acc, P("catalogName"), P("categoryName"));
                    return StatusResult(op.LocalName, r.State == "Open" ? "Açık" : r.State == "HugeDemand" ? "Yoğun" : "Kapalı");
                }

                case "GetMenu":
                    return Result(op.LocalName, Set("Menu",
                        Table("Products", new[] { "Id", "Name", "Title", "Description", "Price" },
                            new[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(decimal) },
                            acc.Products.Select(p => Values(p, "Id", "Name", "Title", "Description", "Price"))),
                        Table("Options", new[] { "Id", "ProductId", "Name", "Price", "Type" },
                            new[] { typeof(string), typeof(string), typeof(string), typeof(decimal), typeof(string) },
                            acc.Options.Select(o => Values(o, "Id", "ProductId", "Name", "Price", "Type")))));

                case "GetRestaurantPromotions":
                    return Result(op.LocalName, Set("PromotionList", Table("Promotions",
                        new[] { "Id", "Name" }, new[] { typeof(string), typeof(string) },
                        acc.Promotions.Select(p => Values(p, "Id", "Name")))));

                case "GetRestaurantDeliveryAreas":
                {
                    var r = FindRestaurant(acc, P("catalogName"), P("categoryName"));
                    return Result(op.LocalName, Set("NewDataSet", Table("Table",
                        new[] { "AreaId", "AreaName", "IsOpen" }, new[] { typeof(string), typeof(string), typeof(bool) },
                        r.Areas.Select(a => new object[] { a.AreaId, a.AreaName, a.IsOpen }))));
                }

                case "UpdateRestaurantDeliveryAreaState":
                {
                    var r = FindRestaurant(acc, P("catalogName"), P("categoryName"));
                    string areaId = P("areaId");
                    var area = r.Areas.FirstOrDefault(a => a.AreaId == areaId) ?? throw new StandInError(400, "No delivery area " + areaId);
                    area.IsOpen = XmlConvert.ToBoolean(Required(P("isOpen"), "isOpen"));
                    return Result(op.LocalName, "Delivery area " + area.AreaId + " (" + area.AreaName + ") is now " + (area.IsOpen ? "open" : "closed"));
                }

                case "SetRestaurantServiceTime":
                {
                    var r = FindRestaurant(acc, P("catalogName"), P("categoryName"));
                    int minutes = XmlConvert.ToInt32(Required(P("serviceTime"), "serviceTime"));
                    if (minutes <= 0) throw new StandInError(400, "serviceTime must be a positive number of minutes");
                    r.ServiceTime = minutes;
                    return Result(op.LocalName, "Service time of " + r.CatalogName + "/" + r.CategoryName + " is now " + minutes + " minutes");
                }
            }
            throw new StandInError(400, "Operation " + op.LocalName + " is not offered");
        }

        Account Authenticate(string userName, string password)
        {
            if (userName == null || !accounts.TryGetValue(userName, out var acc) || acc.Password != password)
                throw new StandInError(401, "AuthHeader: invalid UserName or Password");
            return acc;
        }

        static Restaurant FindRestaurant(Account acc, string catalog, string category) =>
            acc.Restaurants.FirstOrDefault(r => r.CatalogName == catalog && r.CategoryName == category)
            ?? throw new StandInError(400, "No restaurant " + catalog + "/" + category);

        static string Child(XmlElement parent, string localName) =>
            parent?.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == localName)?.InnerText;

        static string Required(string value, string name) => value ?? throw new StandInError(400, name + " is missing");

        static string OneOf(string value, string[] allowed, string name) =>
            allowed.Contains(value) ? value : throw new StandInError(400, name + " '" + value + "' is not one of " + string.Join(", ", allowed));

        #endregion

        #region Replies

        static Reply Envelope(Action<XmlWriter> body)
        {
            var sb = new StringBuilder();
            using (var w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteStartElement("soap", "Body", SoapNs);
                body(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return Reply.Xml("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + sb);
        }

        // <OpResponse><OpResult>text</OpResult></OpResponse>; a null result is left out, as the XmlSerializer leaves it out.
        static Reply Result(string op, string value) => Envelope(w =>
        {
            w.WriteStartElement(op + "Response", Tns);
            if (value != null) w.WriteElementString(op + "Result", Tns, value);
            w.WriteEndElement();
        });

        // A DataSet result: its schema, then its diffgram, inside <OpResult>.
        static Reply Result(string op, DataSet ds) => Envelope(w =>
        {
            w.WriteStartElement(op + "Response", Tns);
            w.WriteStartElement(op + "Result", Tns);
            ds.WriteXmlSchema(w);
            ds.WriteXml(w, XmlWriteMode.DiffGram);
            w.WriteEndElement();
            w.WriteEndElement();
        });

        static Reply StatusResult(string op, string statusName) => Envelope(w =>
        {
            w.WriteStartElement(op + "Response", Tns);
            w.WriteStartElement(op + "Result", Tns);
            w.WriteElementString("StatusName", Tns, statusName);
            w.WriteEndElement();
            w.WriteEndElement();
        });

        static DataSet Set(string name, params DataTable[] tables)
        {
            var ds = new DataSet(name);
            foreach (var t in tables) ds.Tables.Add(t);
            ds.AcceptChanges();
            return ds;
        }

        static DataTable Table(string name, string[] columns, Type[] types, IEnumerable<object[]> rows)
        {
            var t = new DataTable(name);
            for (int i = 0; i < columns.Length; i++) t.Columns.Add(columns[i], types[i]);
            foreach (var row in rows)
            {
                var values = new object[row.Length];
                for (int i = 0; i < row.Length; i++)
                    values[i] = row[i] == null ? (object)DBNull.Value
                        : types[i] == typeof(decimal) ? Convert.ToDecimal(row[i], CultureInfo.InvariantCulture)
                        : types[i] == typeof(bool) ? Convert.ToBoolean(row[i], CultureInfo.InvariantCulture)
                        : Convert.ToString(row[i], CultureInfo.InvariantCulture);
                t.Rows.Add(values);
            }
            return t;
        }

        static object[] Values(JObject o, params string[] names) =>
            names.Select(n => o[n] == null || o[n].Type == JTokenType.Null ? null : ((JValue)o[n]).Value).ToArray();

        #endregion

        #region Seeding (/_stub/...)

        Reply Admin(Request req)
        {
            switch (req.Method + " " + req.Path)
            {
                case "POST /_stub/reset":
                    accounts.Clear();
                    return Reply.Json(new JObject { ["reset"] = true });

                // {"UserName","Password","Restaurants":[{"CatalogName","CategoryName","Name","State":"Open|HugeDemand|Closed",
                //  "ServiceTime","DeliveryAreas":[{"AreaId","AreaName","IsOpen"}]}],
                //  "Menu":{"Products":[{Id,Name,Title,Description,Price}],"Options":[{Id,ProductId,Name,Price,Type}]},
                //  "Promotions":[{Id,Name}]}: creates or replaces the account (its orders are kept).
                case "POST /_stub/restaurants":
                {
                    var j = (JObject)req.Json();
                    string user = (string)j["UserName"] ?? throw new StandInError(400, "UserName is missing");
                    var acc = new Account { UserName = user, Password = (string)j["Password"] ?? "" };
                    if (accounts.TryGetValue(user, out var old)) acc.Orders = old.Orders;
                    foreach (JObject r in j["Restaurants"] ?? new JArray())
                    {
                        acc.Restaurants.Add(new Restaurant
                        {
                            CatalogName = (string)r["CatalogName"] ?? throw new StandInError(400, "A restaurant has no CatalogName"),
                            CategoryName = (string)r["CategoryName"] ?? throw new StandInError(400, "A restaurant has no CategoryName"),
                            Name = (string)r["Name"] ?? (string)r["CatalogName"],
                            State = r["State"] == null ? "Open" : OneOf((string)r["State"], States, "State"),
                            ServiceTime = (int?)r["ServiceTime"],
                            Areas = (r["DeliveryAreas"] ?? new JArray()).Select(a => new Area
                            {
                                AreaId = (string)a["AreaId"], AreaName = (string)a["AreaName"], IsOpen = (bool?)a["IsOpen"] ?? true
                            }).ToList()
                        });
                    }
                    acc.Products = (j["Menu"]?["Products"] ?? new JArray()).Cast<JObject>().ToList();
                    acc.Options = (j["Menu"]?["Options"] ?? new JArray()).Cast<JObject>().ToList();
                    acc.Promotions = (j["Promotions"] ?? new JArray()).Cast<JObject>().ToList();
                    accounts[user] = acc;
                    return Reply.Json(State(acc));
                }

                // {"UserName","Order":{...}} or {"UserName","Orders":[{...}]}: an order is its <order> attributes (Id, CustomerName,
                // Address, PaymentMethodId, ...), with "product":[{product attributes, "option":[{Id,Name}]}]. The stand-in gives
                // it a MessageId (and an Id when none is given), fills the restaurant's name, catalog and category, the
                // OrderTotal (sum of Price x Quantity), each product's OrderIndex and its Options/OptionIds from its options,
                // where they are not given. A closed restaurant takes no orders.
                case "POST /_stub/orders":
                {
                    var j = (JObject)req.Json();
                    string user = (string)j["UserName"];
                    if (user == null || !accounts.TryGetValue(user, out var acc)) throw new StandInError(400, "No account " + user);
                    var list = j["Orders"] as JArray ?? new JArray(j["Order"] ?? throw new StandInError(400, "Order is missing"));
                    var added = new JArray();
                    foreach (JObject o in list)
                    {
                        var order = NewOrder(acc, o);
                        acc.Orders.Add(order);
                        added.Add(new JObject { ["MessageId"] = order.MessageId, ["Id"] = order.Id });
                    }
                    return Reply.Json(added);
                }

                case "GET /_stub/state":
                {
                    string user = req.Query["UserName"];
                    if (user == null || !accounts.TryGetValue(user, out var acc)) throw new StandInError(404, "No account " + user);
                    return Reply.Json(State(acc));
                }
            }
            throw NotFound(req);
        }

        Order NewOrder(Account acc, JObject o)
        {
            string catalog = (string)o["RestaurantCatalog"];
            var restaurant = catalog == null ? acc.Restaurants.FirstOrDefault() : acc.Restaurants.FirstOrDefault(r => r.CatalogName == catalog);
            if (restaurant == null && acc.Restaurants.Count > 0) throw new StandInError(400, "No restaurant " + catalog);
            if (restaurant != null && restaurant.State == "Closed")
                throw new StandInError(409, "Restaurant " + restaurant.CatalogName + " is closed and takes no orders");

            var order = new Order { MessageId = ++lastMessageId };
            var x = new XElement("order");
            foreach (var p in o.Properties().Where(p => p.Name != "product")) x.SetAttributeValue(p.Name, Text(p.Value));
            order.Id = (string)x.Attribute("Id") ?? (++lastOrderId + 100000).ToString(CultureInfo.InvariantCulture);
            x.SetAttributeValue("Id", order.Id);
            x.SetAttributeValue("MessageId", order.MessageId);
            if (restaurant != null)
            {
                if (x.Attribute("RestaurantName") == null) x.SetAttributeValue("RestaurantName", restaurant.Name);
                x.SetAttributeValue("RestaurantCatalog", restaurant.CatalogName);
                if (x.Attribute("RestaurantCategory") == null) x.SetAttributeValue("RestaurantCategory", restaurant.CategoryName);
            }

            decimal total = 0;
            int index = 0;
            foreach (JObject p in o["product"] ?? new JArray())
            {
                index++;
                var px = new XElement("product");
                foreach (var a in p.Properties().Where(a => a.Name != "option")) px.SetAttributeValue(a.Name, Text(a.Value));
                var options = (p["option"] ?? new JArray()).Select(op => new XElement("option",
                    new XAttribute("Id", Text(op["Id"])), new XAttribute("Name", Text(op["Name"])))).ToList();
                px.Add(options);
                if (px.Attribute("OrderIndex") == null) px.SetAttributeValue("OrderIndex", index);
                if (px.Attribute("Options") == null) px.SetAttributeValue("Options", string.Join(", ", options.Select(e => (string)e.Attribute("Name"))));
                if (px.Attribute("OptionIds") == null) px.SetAttributeValue("OptionIds", string.Join(",", options.Select(e => (string)e.Attribute("Id"))));
                total += Number(px, "Price") * Number(px, "Quantity", 1);
                x.Add(px);
            }
            if (x.Attribute("OrderTotal") == null) x.SetAttributeValue("OrderTotal", total.ToString(CultureInfo.InvariantCulture));
            order.Xml = x;
            return order;
        }

        static string Text(JToken t) => t == null || t.Type == JTokenType.Null ? "" : Convert.ToString(((JValue)t).Value, CultureInfo.InvariantCulture);

        static decimal Number(XElement e, string name, decimal missing = 0)
        {
            var a = e.Attribute(name);
            if (a == null) return missing;
            if (!decimal.TryParse(a.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out var v))
                throw new StandInError(400, name + " '" + a.Value + "' is not a number");
            return v;
        }

        static JObject State(Account acc) => new JObject
        {
            ["UserName"] = acc.UserName,
            ["Restaurants"] = new JArray(acc.Restaurants.Select(r => new JObject
            {
                ["CatalogName"] = r.CatalogName, ["CategoryName"] = r.CategoryName, ["Name"] = r.Name, ["State"] = r.State,
                ["ServiceTime"] = r.ServiceTime,
                ["DeliveryAreas"] = new JArray(r.Areas.Select(a => new JObject { ["AreaId"] = a.AreaId, ["AreaName"] = a.AreaName, ["IsOpen"] = a.IsOpen }))
            })),
            ["Menu"] = new JObject { ["Products"] = new JArray(acc.Products), ["Options"] = new JArray(acc.Options) },
            ["Promotions"] = new JArray(acc.Promotions),
            ["Orders"] = new JArray(acc.Orders.Select(o => new JObject
            {
                ["MessageId"] = o.MessageId, ["Id"] = o.Id, ["Acknowledged"] = o.Acknowledged, ["Taken"] = o.Taken, ["State"] = o.State, ["Reason"] = o.Reason,
                ["Xml"] = o.Xml.ToString(SaveOptions.DisableFormatting)
            }))
        };

        #endregion
    }
}
