// Stand-in for the Java side of the map-services library (there is no Java library or VM here):
// the classes the bindings reach through the JNI stand-in, named by their Java class names.
// Builders keep what they are given and check it in build(); a client's call sends the request to
// the services server (CYTETIA_SERVER, default this machine's stand-in) and reads its JSON answer
// into the models below.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Android.Runtime;
using Newtonsoft.Json.Linq;
using Square.Retrofit2;

namespace MapboxJava
{
    [JavaClass("com/mapbox/services/commons/ServicesException")]
    public class ServicesException : Java.Lang.Exception
    {
        public ServicesException(string message) : base(message) { }
    }

    [JavaClass("com/mapbox/services/commons/models/Position")]
    public class Position : Java.Lang.Object
    {
        readonly double longitude, latitude;
        Position(double longitude, double latitude) { this.longitude = longitude; this.latitude = latitude; }
        public static Position fromCoordinates(double longitude, double latitude) => new Position(longitude, latitude);
        public double getLongitude() => longitude;
        public double getLatitude() => latitude;
        public override string ToString() => longitude.ToString(CultureInfo.InvariantCulture) + "," + latitude.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>What every client does: make its call, run it now or in the background.</summary>
    public abstract class MapboxService : Java.Lang.Object
    {
        protected string baseUrl = Environment.GetEnvironmentVariable("CYTETIA_SERVER") ?? "http://localhost:5080/";
        Call call;
        public void setBaseUrl(string url) => baseUrl = url;
        /// <summary>
        /// The same Call is kept and handed out again, so executeCall can run the request any
        /// number of times, while a Retrofit Call throws IllegalStateException when it is executed
        /// a second time.
        /// </summary>
        public ICall getCall() => call ??= new Call(this);
        public Response executeCall() => getCall().Execute();
        public void enqueueCall(ICallback callback) => getCall().Enqueue(callback);
        public void cancelCall() => getCall().Cancel();
        public ICall cloneCall() => getCall().Clone();

        /// <summary>The request's address below the base URL.</summary>
        internal abstract string Path();
        /// <summary>The answer's JSON as the client's response model.</summary>
        internal abstract Java.Lang.Object Read(JObject json);
        internal string Url() => baseUrl.TrimEnd('/') + "/" + Path();

        internal static void Check(string accessToken) => Require(accessToken);
        protected static void Require(string accessToken)
        {
            if (string.IsNullOrEmpty(accessToken)) throw new ServicesException("Using Mapbox Services requires setting a valid access token.");
        }
        protected static string Escape(string s) => Uri.EscapeDataString(s ?? "");
        protected static string Coordinates(IEnumerable<Position> points) => string.Join(";", points.Select(p => p.ToString()));
    }

    /// <summary>One request of a client (Retrofit's Call).</summary>
    public class Call : Java.Lang.Object, ICall
    {
        static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
        readonly MapboxService service;
        public Call(MapboxService service) { this.service = service; }
        public bool IsCanceled { get; private set; }

        /// <summary>
        /// Cancel does not stop this: the request is still sent and read after the call is
        /// cancelled, whereas Retrofit fails a cancelled call with an IOException.
        /// </summary>
        public Response Execute()
        {
            using var answer = http.GetAsync(service.Url()).Result;
            var content = answer.Content.ReadAsStringAsync().Result;
            return new Response((int)answer.StatusCode, answer.ReasonPhrase, answer.IsSuccessStatusCode ? service.Read(JObject.Parse(content)) : null);
        }

        /// <summary>
        /// Callbacks run on a thread-pool thread, while Retrofit on Android delivers them on the
        /// main thread. A cancelled call still gets OnFailure; only OnResponse is dropped.
        /// </summary>
        public void Enqueue(ICallback callback) => Task.Run(() =>
        {
            Response response;
            try { response = Execute(); }
            catch (Exception e) { callback.OnFailure(this, new Java.Lang.Throwable((e.InnerException ?? e).Message)); return; }
            if (!IsCanceled) callback.OnResponse(this, response);
        });

        public void Cancel() => IsCanceled = true;
        public ICall Clone() => new Call(service);
    }

    // Directions (v5)

    [JavaClass("com/mapbox/services/directions/v5/MapboxDirections$Builder")]
    public class DirectionsBuilder : Java.Lang.Object
    {
        internal string accessToken, profile = "driving", user = "mapbox", overview, geometries = "polyline";
        internal Position origin, destination;
        internal List<object> coordinates;
        internal double[] radiuses;
        internal Java.Lang.Boolean steps, alternatives, continueStraight;

        public DirectionsBuilder setAccessToken(string token) { accessToken = token; return this; }
        public DirectionsBuilder setOrigin(Position p) { origin = p; return this; }
        public DirectionsBuilder setDestination(Position p) { destination = p; return this; }
        public DirectionsBuilder setCoordinates(List<object> points) { coordinates = points; return this; }
        public DirectionsBuilder setProfile(string p) { profile = p; return this; }
        public DirectionsBuilder setUser(string u) { user = u; return this; }
        public DirectionsBuilder setOverview(string o) { overview = o; return this; }
        public DirectionsBuilder setRadiuses(double[] r) { radiuses = r; return this; }
        public DirectionsBuilder setSteps(Java.Lang.Boolean b) { steps = b; return this; }
        public DirectionsBuilder setAlternatives(Java.Lang.Boolean b) { alternatives = b; return this; }
        public DirectionsBuilder setContinueStraight(Java.Lang.Boolean b) { continueStraight = b; return this; }
        public string getAccessToken() => accessToken;
        public string getProfile() => profile;
        public string getUser() => user;
        public string getOverview() => overview;
        public string getGeometries() => geometries;
        public string getRadiuses() => radiuses == null ? null : string.Join(";", radiuses.Select(r => r.ToString(CultureInfo.InvariantCulture)));
        public string getCoordinates() => Coordinates().Count == 0 ? null : string.Join(";", Coordinates());
        public Java.Lang.Boolean isSteps() => steps;
        public Java.Lang.Boolean isAlternatives() => alternatives;
        public Java.Lang.Boolean isContinueStraight() => continueStraight;

        internal List<Position> Coordinates()
        {
            var all = new List<Position>();
            if (origin != null) all.Add(origin);
            if (coordinates != null) all.AddRange(coordinates.Cast<Position>());
            if (destination != null) all.Add(destination);
            return all;
        }

        public DirectionsV5 build()
        {
            DirectionsV5.Check(accessToken, Coordinates());
            if (radiuses != null && radiuses.Length != Coordinates().Count) throw new ServicesException("There must be as many radiuses as there are coordinates.");
            return new DirectionsV5(this);
        }
    }

    [JavaClass("com/mapbox/services/directions/v5/MapboxDirections")]
    public class DirectionsV5 : MapboxService
    {
        readonly DirectionsBuilder b;
        internal DirectionsV5(DirectionsBuilder builder) { b = builder; }

        internal static void Check(string accessToken, List<Position> points)
        {
            Require(accessToken);
            if (points.Count < 2) throw new ServicesException("You should provide at least two coordinates (from/to).");
        }

        /// <summary>
        /// Only user, profile, coordinates, token, steps, alternatives and overview go into the
        /// request. Geometries, radiuses and continueStraight are kept by the builder but never
        /// sent, unlike the real client, which adds them as query parameters.
        /// </summary>
        internal override string Path() => "directions/v5/" + b.user + "/" + b.profile + "/" + Coordinates(b.Coordinates()) + "?access_token=" + Escape(b.accessToken)
            + (b.steps != null ? "&steps=" + b.steps : "") + (b.alternatives != null ? "&alternatives=" + b.alternatives : "") + (b.overview != null ? "&overview=" + b.overview : "");

        internal override Java.Lang.Object Read(JObject json) => new DirectionsResponse(json);
    }

    public class DirectionsResponse : Java.Lang.Object
    {
        readonly JObject json;
        public DirectionsResponse(JObject json) { this.json = json; }
        public string getCode() => (string)json["code"];
        public List<object> getRoutes() => json["routes"].Select(r => (object)new DirectionsRoute((JObject)r)).ToList();
        public List<object> getWaypoints() => json["waypoints"].Select(w => (object)new DirectionsWaypoint((JObject)w)).ToList();
    }

    public class DirectionsRoute : Java.Lang.Object
    {
        readonly JObject json;
        public DirectionsRoute(JObject json) { this.json = json; }
        public double getDistance() => (double)json["distance"];
        public double getDuration() => (double)json["duration"];
        public List<object> getLegs() => json["legs"].Select(l => (object)new RouteLeg((JObject)l)).ToList();
    }

    public class RouteLeg : Java.Lang.Object
    {
        readonly JObject json;
        public RouteLeg(JObject json) { this.json = json; }
        public double getDistance() => (double)json["distance"];
        public double getDuration() => (double)json["duration"];
        public string getSummary() => (string)json["summary"];
    }

    public class DirectionsWaypoint : Java.Lang.Object
    {
        readonly JObject json;
        public DirectionsWaypoint(JObject json) { this.json = json; }
        public string getName() => (string)json["name"];
        public double[] getLocation() => json["location"].Select(v => (double)v).ToArray();
    }

    // Directions (v4): the same route service, with waypoints.

    [JavaClass("com/mapbox/services/directions/v4/models/Waypoint")]
    public class Waypoint : Java.Lang.Object
    {
        readonly double longitude, latitude;
        public Waypoint(Java.Lang.Double longitude, Java.Lang.Double latitude) { this.longitude = longitude.DoubleValue(); this.latitude = latitude.DoubleValue(); }
        public double getLongitude() => longitude;
        public double getLatitude() => latitude;
        internal Position Position => Position.fromCoordinates(longitude, latitude);
    }

    [JavaClass("com/mapbox/services/directions/v4/MapboxDirections$Builder")]
    public class DirectionsV4Builder : Java.Lang.Object
    {
        internal string accessToken, profile = "mapbox.driving", instructions, geometry;
        internal Waypoint origin, destination;
        internal List<object> waypoints;
        internal Java.Lang.Boolean steps, alternatives;

        public DirectionsV4Builder setAccessToken(string token) { accessToken = token; return this; }
        public DirectionsV4Builder setOrigin(Waypoint w) { origin = w; return this; }
        public DirectionsV4Builder setDestination(Waypoint w) { destination = w; return this; }
        public DirectionsV4Builder setWaypoints(List<object> w) { waypoints = w; return this; }
        public DirectionsV4Builder setProfile(string p) { profile = p; return this; }
        public DirectionsV4Builder setInstructions(string i) { instructions = i; return this; }
        public DirectionsV4Builder setGeometry(string g) { geometry = g; return this; }
        public DirectionsV4Builder setSteps(Java.Lang.Boolean b) { steps = b; return this; }
        public DirectionsV4Builder setAlternatives(Java.Lang.Boolean b) { alternatives = b; return this; }
        public string getAccessToken() => accessToken;
        public Waypoint getOrigin() => origin;
        public Waypoint getDestination() => destination;
        public string getProfile() => profile;
        public string getInstructions() => instructions;
        public string getGeometry() => geometry;
        public string getWaypoints() => string.Join(";", Points());
        public Java.Lang.Boolean isSteps() => steps;
        public Java.Lang.Boolean isAlternatives() => alternatives;

        internal List<Position> Points()
        {
            var all = (waypoints ?? new List<object>()).Cast<Waypoint>().ToList();
            if (origin != null) all.Insert(0, origin);
            if (destination != null) all.Add(destination);
            return all.Select(w => w.Position).ToList();
        }

        public DirectionsV4 build()
        {
            DirectionsV5.Check(accessToken, Points());
            return new DirectionsV4(this);
        }
    }

    [JavaClass("com/mapbox/services/directions/v4/MapboxDirections")]
    public class DirectionsV4 : MapboxService
    {
        readonly DirectionsV4Builder b;
        internal DirectionsV4(DirectionsV4Builder builder) { b = builder; }
        /// <summary>
        /// Returns the client itself, unlike the real class, which returns its Retrofit service
        /// interface.
        /// </summary>
        public Java.Lang.Object getService() => this;
        /// <summary>
        /// Instructions, geometry, steps and alternatives are kept by the builder but never added
        /// to this request.
        /// </summary>
        internal override string Path() => "directions/v4/" + b.profile + "/" + Coordinates(b.Points()) + ".json?access_token=" + Escape(b.accessToken);
        internal override Java.Lang.Object Read(JObject json) => new DirectionsResponse(json);
    }

    // Geocoding (v5)

    [JavaClass("com/mapbox/services/geocoding/v5/MapboxGeocoding$Builder")]
    public class GeocodingBuilder : Java.Lang.Object
    {
        internal string accessToken, location;
        public GeocodingBuilder setAccessToken(string token) { accessToken = token; return this; }
        public GeocodingBuilder setLocation(string query) { location = query; return this; }
        public string getAccessToken() => accessToken;

        public Geocoding build()
        {
            MapboxService.Check(accessToken);
            if (string.IsNullOrWhiteSpace(location)) throw new ServicesException("A query with at least one character or digit is required.");
            return new Geocoding(this);
        }
    }

    [JavaClass("com/mapbox/services/geocoding/v5/MapboxGeocoding")]
    public class Geocoding : MapboxService
    {
        readonly GeocodingBuilder b;
        internal Geocoding(GeocodingBuilder builder) { b = builder; }
        public GeocodingService getService() => new GeocodingService(this);
        internal override string Path() => "geocoding/v5/mapbox.places/" + Escape(b.location) + ".json?access_token=" + Escape(b.accessToken);
        internal override Java.Lang.Object Read(JObject json) => new CarmenFeatureCollection(json);
    }

    /// <summary>The geocoding service interface: a call for a query made of its parameters.</summary>
    [JavaClass("com/mapbox/services/geocoding/v5/GeocodingService")]
    public class GeocodingService : Java.Lang.Object
    {
        readonly Geocoding client;
        internal GeocodingService(Geocoding client) { this.client = client; }
        /// <summary>
        /// Every argument except query and accessToken is ignored, unlike the Retrofit interface,
        /// which sends each one as a query parameter. The new client also starts from the default
        /// base URL rather than the one set on the client this service came from.
        /// </summary>
        public ICall getCall(string userAgent, string mode, string query, string accessToken, string country, string proximity, string types, Java.Lang.Boolean autocomplete, string bbox) =>
            new Geocoding(new GeocodingBuilder().setAccessToken(accessToken).setLocation(query)).getCall();
    }

    public class CarmenFeatureCollection : Java.Lang.Object
    {
        readonly JObject json;
        public CarmenFeatureCollection(JObject json) { this.json = json; }
        public List<object> getFeatures() => json["features"].Select(f => (object)new CarmenFeature((JObject)f)).ToList();
    }

    public class CarmenFeature : Java.Lang.Object
    {
        readonly JObject json;
        public CarmenFeature(JObject json) { this.json = json; }
        public string getPlaceName() => (string)json["place_name"];
        public double[] getCenter() => json["center"].Select(v => (double)v).ToArray();
    }

    // Map matching (v4)

    [JavaClass("com/mapbox/services/mapmatching/v4/MapboxMapMatching$Builder")]
    public class MapMatchingBuilder : Java.Lang.Object
    {
        internal string accessToken, profile = "mapbox.driving";
        internal List<object> trace;
        public MapMatchingBuilder setAccessToken(string token) { accessToken = token; return this; }
        public MapMatchingBuilder setProfile(string p) { profile = p; return this; }
        public MapMatchingBuilder setTrace(List<object> points) { trace = points; return this; }
        public string getAccessToken() => accessToken;

        public MapMatching build()
        {
            DirectionsV5.Check(accessToken, (trace ?? new List<object>()).Cast<Position>().ToList());
            return new MapMatching(this);
        }
    }

    [JavaClass("com/mapbox/services/mapmatching/v4/MapboxMapMatching")]
    public class MapMatching : MapboxService
    {
        readonly MapMatchingBuilder b;
        internal MapMatching(MapMatchingBuilder builder) { b = builder; }
        /// <summary>
        /// Sends the trace as a GET query parameter, whereas the v4 map matching service takes the
        /// trace as a GeoJSON body in a POST.
        /// </summary>
        internal override string Path() => "matching/v4/" + b.profile + ".json?access_token=" + Escape(b.accessToken) + "&coordinates=" + Coordinates(b.trace.Cast<Position>());
        internal override Java.Lang.Object Read(JObject json) => new MapMatchingResponse(json);
    }

    public class MapMatchingResponse : Java.Lang.Object
    {
        readonly JObject json;
        public MapMatchingResponse(JObject json) { this.json = json; }
        public string getCode() => (string)json["code"];
        public List<object> getTracepoints() => json["tracepoints"].Select(t => (object)Position.fromCoordinates((double)t["location"][0], (double)t["location"][1])).ToList();
        public List<string> getNames() => json["tracepoints"].Select(t => (string)t["name"]).ToList();
    }
}
