// Part of the stand-in servers: the transit trip API. A trip walks to the stop nearest the origin,
// rides one line (or two, changing at a shared stop) to the stop nearest the destination and walks
// on; times follow from the requested time, walking speed, each line's speed and its interval.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Server
{
    public static class Trip
    {
        const double WalkKmh = 4.5;
        const double MaxWalkKm = 3;

        class Stop { public string Name; public double Lat, Lon; public string[] Lines; }

        public static (int, string, byte[]) Answer(Dictionary<string, string> q)
        {
            var inv = CultureInfo.InvariantCulture;
            double P(string key) => double.Parse(q[key], NumberStyles.Float, inv);
            double oLat, oLon, dLat, dLon;
            DateTime start;
            try
            {
                oLat = P("originCoordLat"); oLon = P("originCoordLong"); dLat = P("destCoordLat"); dLon = P("destCoordLong");
                start = DateTime.ParseExact(q["date"] + " " + q["time"], new[] { "yyyy-MM-dd H:mm", "yyyy-MM-dd H:mm:ss" }, inv, DateTimeStyles.None);
            }
            catch (Exception)
            {
                return Program.Json(new JObject { ["errorCode"] = "SVC_PARAM", ["errorText"] = "Invalid or missing parameter" }, 400);
            }
            var net = Program.DataFile("stops.json");
            var stops = net["stops"].Select(s => new Stop { Name = (string)s["name"], Lat = (double)s["lat"], Lon = (double)s["lon"], Lines = s["lines"].Select(l => (string)l).ToArray() }).ToList();
            var lines = (JObject)net["lines"];
            bool de = q.TryGetValue("lang", out var lang) && lang == "de";

            var legs = new JArray();
            var time = start;
            var here = (name: de ? "Start" : "Start", lat: oLat, lon: oLon);
            var goal = (name: de ? "Ziel" : "Destination", lat: dLat, lon: dLon);
            var a = stops.OrderBy(s => Km(oLat, oLon, s.Lat, s.Lon)).First();
            var b = stops.OrderBy(s => Km(dLat, dLon, s.Lat, s.Lon)).First();

            var direct = Km(oLat, oLon, dLat, dLon);
            if ((a == b || direct <= Km(oLat, oLon, a.Lat, a.Lon) + Km(b.Lat, b.Lon, dLat, dLon)) && direct <= MaxWalkKm)
            {
                legs.Add(Walk(here, goal, ref time));
            }
            else if (Km(oLat, oLon, a.Lat, a.Lon) > MaxWalkKm || Km(b.Lat, b.Lon, dLat, dLon) > MaxWalkKm)
            {
                return Program.Json(new JObject { ["Trip"] = new JArray() });
            }
            else
            {
                // At most one trip, with at most two rides, is returned. When no line or single
                // change links the two stops, the Trip array is empty.
                var rides = Rides(stops, a, b);
                if (rides == null) return Program.Json(new JObject { ["Trip"] = new JArray() });
                legs.Add(Walk(here, (a.Name, a.Lat, a.Lon), ref time));
                foreach (var (line, from, to) in rides) legs.Add(Ride(stops, lines, line, from, to, ref time));
                legs.Add(Walk((b.Name, b.Lat, b.Lon), goal, ref time));
            }
            var trip = new JObject { ["tripId"] = "T" + start.ToString("yyyyMMddHHmm") + "-" + a.Name.GetHashCode().ToString("x"), ["LegList"] = new JObject { ["Leg"] = legs } };
            return Program.Json(new JObject { ["Trip"] = new JArray(trip) });
        }

        /// <summary>One line from a to b, or two lines changing at a stop both serve; null if neither.</summary>
        static List<(string, Stop, Stop)> Rides(List<Stop> stops, Stop a, Stop b)
        {
            var direct = a.Lines.Intersect(b.Lines).FirstOrDefault();
            if (direct != null) return new List<(string, Stop, Stop)> { (direct, a, b) };
            foreach (var first in a.Lines)
                foreach (var change in stops.Where(s => s != a && s != b && s.Lines.Contains(first)))
                {
                    var second = change.Lines.Intersect(b.Lines).FirstOrDefault();
                    if (second != null) return new List<(string, Stop, Stop)> { (first, a, change), (second, change, b) };
                }
            return null;
        }

        static JObject Walk((string name, double lat, double lon) from, (string name, double lat, double lon) to, ref DateTime time)
        {
            var origin = Point(from.name, from.lat, from.lon, time);
            // Walking time is straight-line distance times 1.3 at 4.5 km/h, rounded up to whole
            // minutes, rather than a walked route. For example, 1 km gives ceil(17.33) = 18
            // minutes.
            time = time.AddMinutes(Math.Ceiling(Km(from.lat, from.lon, to.lat, to.lon) * 1.3 / WalkKmh * 60));
            return new JObject { ["Origin"] = origin, ["Destination"] = Point(to.name, to.lat, to.lon, time), ["type"] = "WALK", ["name"] = "" };
        }

        static JObject Ride(List<Stop> stops, JObject lines, string line, Stop from, Stop to, ref DateTime time)
        {
            var info = lines[line];
            int every = (int)info["every_min"];
            // The next departure on the line's interval, counted from the full hour.
            var wait = (every - time.Minute % every) % every;
            time = time.AddMinutes(wait).AddSeconds(-time.Second);
            var origin = Point(from.Name, from.Lat, from.Lon, time);
            // Ride time is the straight-line distance over the line's speed_kmh, with at least one
            // minute, and takes no account of stops or a timetable between the two stops.
            time = time.AddMinutes(Math.Max(1, Math.Ceiling(Km(from.Lat, from.Lon, to.Lat, to.Lon) / (double)info["speed_kmh"] * 60)));
            var onLine = stops.Where(s => s.Lines.Contains(line)).ToList();
            var direction = onLine.IndexOf(to) > onLine.IndexOf(from) ? onLine.Last() : onLine.First();
            return new JObject
            {
                ["Origin"] = origin, ["Destination"] = Point(to.Name, to.Lat, to.Lon, time),
                ["type"] = "JNY", ["name"] = line, ["category"] = (string)info["category"], ["direction"] = direction.Name
            };
        }

        static JObject Point(string name, double lat, double lon, DateTime time) => new JObject
        {
            ["name"] = name, ["lat"] = Math.Round(lat, 6), ["lon"] = Math.Round(lon, 6),
            ["time"] = time.ToString("HH:mm:ss"), ["date"] = time.ToString("yyyy-MM-dd")
        };

        /// <summary>Great-circle distance in km.</summary>
        public static double Km(double lat1, double lon1, double lat2, double lon2)
        {
            double R(double d) => d * Math.PI / 180;
            var h = Math.Pow(Math.Sin(R(lat2 - lat1) / 2), 2) + Math.Cos(R(lat1)) * Math.Cos(R(lat2)) * Math.Pow(Math.Sin(R(lon2 - lon1) / 2), 2);
            return 6371 * 2 * Math.Asin(Math.Sqrt(h));
        }
    }
}
