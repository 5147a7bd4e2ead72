// Stand-in for the Getir food API (the development gateway GetirEntegrasyon names), called by GetirEntegrasyon and
// GetirYemekController with GetirEntegrasyon.GetirServiceUrl pointed here. Only the paths the code calls:
//   POST /auth/login {appSecretKey, restaurantSecretKey} -> {restaurantId, token}; the other paths need the "token" header
//   (401 without a valid one, on which the client logs in again).
//   GET  /restaurants                          -> the token's restaurant {id, name, status}
//   GET  /restaurants/menu                     -> the restaurant's menu, as it was given
//   PUT  /restaurants/status/{open|close}      -> opens or closes the restaurant (answers the new status as a JSON string)
//   POST /food-orders/periodic/unapproved      -> the restaurant's orders no one has acted on yet
//   POST /food-orders/{id}/prepare             -> handed to the courier (PaketServis.OpCariKuryeyeSiparisAktar)
//   POST /food-orders/{id}/deliver             -> delivered (Ortak.OpCariKuryeyeSiparisListesiAktar on closing the bill)
//   GET  /food-orders/{id}/cancel-options      -> the restaurant's cancel reasons, none once the order is delivered or cancelled
//   POST /food-orders/{id}/cancel {message, reasonId} -> cancelled, with one of those reasons
// Orders answer as the client's Root type reads them (id, status, client, products, totalPrice, restaurant, ...); status is
// this stand-in's own code: 1 unapproved, 2 prepared, 3 delivered, 4 cancelled. A closed restaurant takes no orders.
// Address: http://127.0.0.1:8087. Seeding (JSON): POST /_stub/restaurants, POST /_stub/orders; GET /_stub/state?restaurantId=..;
// POST /_stub/reset.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace OutsideServices
{
    class GetirFoodApi : HttpStandIn
    {
        const int Unapproved = 1, Prepared = 2, Delivered = 3, Cancelled = 4;

        class Restaurant
        {
            public string Id, Name, AppSecretKey, RestaurantSecretKey, Status = "open";
            public JToken Menu;
            public List<JObject> CancelOptions = new List<JObject>();
        }
        class Order { public string Id; public Restaurant Restaurant; public JObject Json; }

        readonly List<Restaurant> restaurants = new List<Restaurant>();
        readonly Dictionary<string, Restaurant> tokens = new Dictionary<string, Restaurant>(StringComparer.Ordinal);
        readonly List<Order> orders = new List<Order>();
        int lastId;

        public GetirFoodApi(int port) : base(port) { }
        public override string Name => "Getir";
        public override string Address => "http://127.0.0.1:" + Port;

        protected override Reply Handle(Request req)
        {
            if (req.Path.StartsWith("/_stub/")) return Admin(req);
            if (req.Method == "POST" && req.Path == "/auth/login") return Login(req);

            string token = req.Headers["token"];
            if (token == null || !tokens.TryGetValue(token, out var restaurant)) throw new StandInError(401, "Invalid or missing token");
            var parts = req.Path.Trim('/').Split('/');

            if (req.Method == "GET" && req.Path == "/restaurants") return Reply.Json(Describe(restaurant));
            if (req.Method == "GET" && req.Path == "/restaurants/menu")
                return Reply.Json(restaurant.Menu ?? throw new StandInError(404, "The restaurant has no menu"));
            if (req.Method == "PUT" && parts.Length == 3 && parts[0] == "restaurants" && parts[1] == "status")
            {
                if (parts[2] != "open" && parts[2] != "close") throw new StandInError(400, "Status must be open or close");
                restaurant.Status = parts[2];
                return Reply.Json(new JValue(restaurant.Status));
            }
            if (req.Method == "POST" && req.Path == "/food-orders/periodic/unapproved")
                return Reply.Json(new JArray(orders.Where(o => o.Restaurant == restaurant && Status(o) == Unapproved).Select(o => o.Json)));

            if (parts.Length == 3 && parts[0] == "food-orders")
            {
                var order = orders.FirstOrDefault(o => o.Restaurant == restaurant && o.Id == parts[1])
                    ?? throw new StandInError(404, "No order " + parts[1]);
                int status = Status(order);
                switch (req.Method + " " + parts[2])
                {
                    case "POST prepare":
                        if (status != Unapproved) throw new StandInError(400, "Only an unapproved order can be prepared");
                        return SetStatus(order, Prepared);
                    case "POST deliver":
                        if (status != Unapproved && status != Prepared) throw new StandInError(400, "The order is already " + (status == Delivered ? "delivered" : "cancelled"));
                        return SetStatus(order, Delivered);
                    case "GET cancel-options":
                        return Reply.Json(new JArray(status == Delivered || status == Cancelled ? new JObject[0] : restaurant.CancelOptions.ToArray()));
                    case "POST cancel":
                    {
                        if (status == Delivered || status == Cancelled) throw new StandInError(400, "The order can no longer be cancelled");
                        var body = (JObject)req.Json();
                        string reasonId = (string)body["reasonId"];
                        var option = restaurant.CancelOptions.FirstOrDefault(c => (string)c["id"] == reasonId)
                            ?? throw new StandInError(400, "reasonId '" + reasonId + "' is not one of the cancel options");
                        order.Json["cancelReason"] = new JObject { ["id"] = reasonId, ["message"] = (string)body["message"] ?? (string)option["message"] };
                        return SetStatus(order, Cancelled);
                    }
                }
            }
            throw NotFound(req);
        }

        Reply Login(Request req)
        {
            var body = req.Json();
            string app = (string)body["appSecretKey"], key = (string)body["restaurantSecretKey"];
            var restaurant = restaurants.FirstOrDefault(r => r.AppSecretKey == app && r.RestaurantSecretKey == key)
                ?? throw new StandInError(401, "appSecretKey or restaurantSecretKey is wrong");
            string token = Guid.NewGuid().ToString("N");
            tokens[token] = restaurant;
            return Reply.Json(new JObject { ["restaurantId"] = restaurant.Id, ["token"] = token });
        }

        static int Status(Order o) => (int)o.Json["status"];

        static Reply SetStatus(Order o, int status)
        {
            o.Json["status"] = status;
            return Reply.Json(o.Json);
        }

        static JObject Describe(Restaurant r) => new JObject { ["id"] = r.Id, ["name"] = r.Name, ["status"] = r.Status };

        Reply Admin(Request req)
        {
            switch (req.Method + " " + req.Path)
            {
                case "POST /_stub/reset":
                    restaurants.Clear(); tokens.Clear(); orders.Clear();
                    return Reply.Json(new JObject { ["reset"] = true });

                // {"appSecretKey","restaurantSecretKey","id","name","status":"open|close","menu":{...},"cancelOptions":[{"id","message"}]}:
                // creates the restaurant (or replaces the one with the same keys); the menu is served as given.
                case "POST /_stub/restaurants":
                {
                    var j = (JObject)req.Json();
                    var r = new Restaurant
                    {
                        AppSecretKey = (string)j["appSecretKey"] ?? throw new StandInError(400, "appSecretKey is missing"),
                        RestaurantSecretKey = (string)j["restaurantSecretKey"] ?? throw new StandInError(400, "restaurantSecretKey is missing"),
                        Id = (string)j["id"] ?? NewId(),
                        Status = (string)j["status"] ?? "open",
                        Menu = j["menu"],
                        CancelOptions = (j["cancelOptions"] ?? new JArray()).Cast<JObject>().ToList()
                    };
                    r.Name = (string)j["name"] ?? r.Id;
                    if (r.Status != "open" && r.Status != "close") throw new StandInError(400, "status must be open or close");
                    var old = restaurants.FirstOrDefault(x => x.AppSecretKey == r.AppSecretKey && x.RestaurantSecretKey == r.RestaurantSecretKey);
                    if (old != null)
                    {
                        restaurants.Remove(old);
                        foreach (var t in tokens.Where(t => t.Value == old).ToList()) tokens.Remove(t.Key);
                        foreach (var o in orders.Where(o => o.Restaurant == old)) o.Restaurant = r;
                    }
                    restaurants.Add(r);
                    return Reply.Json(Describe(r));
                }

                // {"restaurantId","order":{...}} or {"restaurantId","orders":[...]}: an order in the shape the client reads
                // (client, products [{id, name, count, price, optionPrice, ...}], clientNote, paymentMethod, ...). The stand-in
                // gives it an id (when none is given), the restaurant, status 1 (unapproved), the checkout date, and each
                // product's and the order's totals, where they are not given.
                case "POST /_stub/orders":
                {
                    var j = (JObject)req.Json();
                    string rid = (string)j["restaurantId"];
                    var r = restaurants.FirstOrDefault(x => x.Id == rid) ?? throw new StandInError(400, "No restaurant " + rid);
                    if (r.Status != "open") throw new StandInError(409, "Restaurant " + r.Id + " is closed and takes no orders");
                    var list = j["orders"] as JArray ?? new JArray(j["order"] ?? throw new StandInError(400, "order is missing"));
                    var added = new JArray();
                    foreach (JObject o in list)
                    {
                        var order = NewOrder(r, (JObject)o.DeepClone());
                        orders.Add(order);
                        added.Add(order.Json);
                    }
                    return Reply.Json(added);
                }

                case "GET /_stub/state":
                {
                    var r = restaurants.FirstOrDefault(x => x.Id == req.Query["restaurantId"]) ?? throw new StandInError(404, "No restaurant " + req.Query["restaurantId"]);
                    var state = Describe(r);
                    state["orders"] = new JArray(orders.Where(o => o.Restaurant == r).Select(o => o.Json));
                    return Reply.Json(state);
                }
            }
            throw NotFound(req);
        }

        string NewId() => (++lastId).ToString("x24", CultureInfo.InvariantCulture);

        Order NewOrder(Restaurant r, JObject o)
        {
            string id = (string)o["id"] ?? NewId();
            if (orders.Any(x => x.Id == id)) throw new StandInError(409, "Order " + id + " exists");
            o["id"] = id;
            o["status"] = Unapproved;
            o["restaurant"] = new JObject { ["id"] = r.Id };
            if (o["checkoutDate"] == null) o["checkoutDate"] = DateTime.Now;
            decimal total = 0;
            foreach (JObject p in o["products"] ?? new JArray())
            {
                decimal count = (decimal?)p["count"] ?? 1, price = (decimal?)p["price"] ?? 0, option = (decimal?)p["optionPrice"] ?? 0;
                if (p["count"] == null) p["count"] = count;
                if (p["priceWithOption"] == null) p["priceWithOption"] = price + option;
                if (p["totalPrice"] == null) p["totalPrice"] = price * count;
                if (p["totalOptionPrice"] == null) p["totalOptionPrice"] = option * count;
                if (p["totalPriceWithOption"] == null) p["totalPriceWithOption"] = (price + option) * count;
                total += (decimal)p["totalPriceWithOption"];
            }
            if (o["totalPrice"] == null) o["totalPrice"] = total;
            if (o["totalDiscountedPrice"] == null) o["totalDiscountedPrice"] = o["totalPrice"];
            return new Order { Id = id, Restaurant = r, Json = o };
        }
    }
}
