// Part of the stand-in servers: the map services (directions v4/v5, geocoding v5, map matching v4)
// the 002_Mapbox bindings call. Routes are computed from the given coordinates (great-circle
// distance, duration from the profile's speed, one leg per pair of points); places come from the
// data files (the project's places and the transit stops).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace Server
{
    public static class Services
    {
        record Place(string Name, double Lat, double Lon);

        static List<Place> Places()
        {
            var project = Program.DataFile("cytetia.en.json");
            var stops = Program.DataFile("stops.json");
            return project["pois"].Select(p => new Place((string)p["name"], (double)p["latitude"], (double)p["longitude"]))
                .Concat(stops["stops"].Select(s => new Place((string)s["name"], (double)s["lat"], (double)s["lon"]))).ToList();
        }

        /// <summary>Metres per second of a profile ("driving", "mapbox.walking", ...).</summary>
        static double Speed(string profile) => profile.Contains("walking") ? 1.4 : profile.Contains("cycling") ? 4.2 : 13.9;

        public static (int, string, byte[])? Answer(string path, Dictionary<string, string> q)
        {
            Match m;
            bool routes = (m = Regex.Match(path, @"^directions/v5/[^/]+/([^/]+)/([^/]+)$")).Success || (m = Regex.Match(path, @"^directions/v4/([^/]+)/([^/]+)\.json$")).Success;
            bool geocoding = !routes && (m = Regex.Match(path, @"^geocoding/v5/mapbox\.places/([^/]+)\.json$")).Success;
            bool matching = !routes && !geocoding && (m = Regex.Match(path, @"^matching/v4/([^/]+)\.json$")).Success;
            if (!routes && !geocoding && !matching) return null;
            if (!q.TryGetValue("access_token", out var token) || token == "")
                return Program.Json(new JObject { ["message"] = "Not Authorized - No Token" }, 401);
            var places = Places();

            if (geocoding)
            {
                var query = Uri.UnescapeDataString(m.Groups[1].Value);
                var hits = places.Where(p => p.Name.Contains(query, StringComparison.OrdinalIgnoreCase)).GroupBy(p => p.Name).Select(g => g.First());
                return Program.Json(new JObject { ["type"] = "FeatureCollection", ["query"] = new JArray(query),
                    ["features"] = new JArray(hits.Select(p => new JObject { ["place_name"] = p.Name + ", Berlin", ["center"] = new JArray(p.Lon, p.Lat) })) });
            }

            List<(double lon, double lat)> points;
            try { points = Points(matching ? q.GetValueOrDefault("coordinates", "") : m.Groups[2].Value); }
            catch (FormatException) { return Program.Json(new JObject { ["code"] = "InvalidInput", ["message"] = "Coordinates are not valid" }, 422); }
            if (points.Count < 2) return Program.Json(new JObject { ["code"] = "InvalidInput", ["message"] = "At least two coordinates are needed" }, 422);
            Place Nearest((double lon, double lat) p) => places.OrderBy(x => Trip.Km(p.lat, p.lon, x.Lat, x.Lon)).First();

            if (matching)
            {
                // Each point snaps to the nearest project place or transit stop, not to a road as
                // Mapbox map matching does.
                var snapped = points.Select(Nearest).ToList();
                return Program.Json(new JObject { ["code"] = "Ok",
                    ["tracepoints"] = new JArray(snapped.Select(p => new JObject { ["name"] = p.Name, ["location"] = new JArray(p.Lon, p.Lat) })) });
            }

            var speed = Speed(m.Groups[1].Value);
            var legs = new JArray();
            for (int i = 1; i < points.Count; i++)
            {
                // Each leg is the straight great-circle distance between its two points, not a
                // path along roads or ways as Mapbox computes. For example, 1000 m on a walking
                // profile (1.4 m/s) gives a duration of 714.3 s.
                var metres = Math.Round(Trip.Km(points[i - 1].lat, points[i - 1].lon, points[i].lat, points[i].lon) * 1000, 1);
                legs.Add(new JObject { ["distance"] = metres, ["duration"] = Math.Round(metres / speed, 1), ["summary"] = Nearest(points[i - 1]).Name + " – " + Nearest(points[i]).Name });
            }
            var route = new JObject { ["distance"] = legs.Sum(l => (double)l["distance"]), ["duration"] = legs.Sum(l => (double)l["duration"]), ["legs"] = legs };
            return Program.Json(new JObject { ["code"] = "Ok", ["routes"] = new JArray(route),
                ["waypoints"] = new JArray(points.Select(p => new JObject { ["name"] = Nearest(p).Name, ["location"] = new JArray(p.lon, p.lat) })) });
        }

        static List<(double, double)> Points(string coordinates) =>
            Uri.UnescapeDataString(coordinates).Split(';', StringSplitOptions.RemoveEmptyEntries)
                .Select(c => c.Split(',')).Select(c => (double.Parse(c[0], CultureInfo.InvariantCulture), double.Parse(c[1], CultureInfo.InvariantCulture))).ToList();
    }
}
