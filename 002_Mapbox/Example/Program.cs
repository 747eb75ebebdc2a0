// Example of the map-services bindings: a directions (v5) request between two positions, a
// geocoding query and a map-matched trace, then the same directions request without an access
// token. Usage: FROM TO NAME [TOKEN], positions as lat,lon; the services' address comes from
// CYTETIA_SERVER (default this machine's stand-in server).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Mapbox.Services.Commons.Models;
using Mapbox.Services.Directions.V5;
using Mapbox.Services.GeoCoding.V5;
using Mapbox.Services.MapMatching.V4;

/// <summary>
/// Parse turns the "lat,lon" text of an argument into a Position, reading the parts with the
/// invariant culture so the decimal point is always '.'. It swaps the order for FromCoordinates,
/// which takes longitude first: "52.52,13.40" gives p = [52.52, 13.40] and then
/// FromCoordinates(13.40, 52.52). Parts after the second are ignored, a single part throws
/// IndexOutOfRangeException and a non-number throws FormatException.
/// </summary>
static class Program
{
    static Position Parse(string latLon)
    {
        var p = latLon.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
        return Position.FromCoordinates(p[1], p[0]);
    }

    static int Main(string[] args)
    {
        // Fewer than three arguments print the usage and end with exit code 2 before any service
        // is called.
        if (args.Length < 3)
        {
            Console.WriteLine("usage: FROM TO NAME [TOKEN]   (positions as lat,lon)");
            return 2;
        }
        var from = Parse(args[0]);
        var to = Parse(args[1]);
        // Without a fourth argument the fixed token string is used.
        var token = args.Length > 3 ? args[3] : "example-token";
        var ci = CultureInfo.InvariantCulture;

        var directions = new MapboxDirections.Builder().SetAccessToken(token).SetOrigin(from).SetDestination(to).SetProfile("walking").Build();
        // Result blocks until the callback's task ends, so a failed request surfaces here as an
        // AggregateException, and First throws if no route came back.
        var route = directions.ExecuteCallAsync().Result.Routes.First();
        // The route's Duration divided by 60 is printed as minutes, so 900 gives "15 min".
        Console.WriteLine(string.Format(ci, "route: {0:0} m, {1:0} min", route.Distance, route.Duration / 60));
        foreach (var leg in route.Legs) Console.WriteLine(string.Format(ci, "  leg: {0} ({1:0} m)", leg.Summary, leg.Distance));

        var places = new MapboxGeocoding.Builder().SetAccessToken(token).SetLocation(args[2]).Build().ExecuteCallAsync().Result;
        Console.WriteLine("geocoding \"" + args[2] + "\": " + places.Features.Count + " hit(s)");
        // Center is printed as index 1 and then index 0, which gives the same lat,lon order as the
        // input.
        foreach (var f in places.Features) Console.WriteLine(string.Format(ci, "  {0} @ {1:0.####},{2:0.####}", f.PlaceName, f.Center[1], f.Center[0]));

        // The middle point is the plain mean of both coordinates: from 52.50,13.30 to 52.52,13.40
        // it is 52.51,13.35.
        var middle = Position.FromCoordinates((from.Longitude + to.Longitude) / 2, (from.Latitude + to.Latitude) / 2);
        var matched = new MapboxMapMatching.Builder().SetAccessToken(token).SetProfile("mapbox.walking").SetTrace(new List<Position> { from, middle, to }).Build().ExecuteCallAsync().Result;
        Console.WriteLine("matched trace:");
        // Names is read at the same index as Tracepoints, so it needs at least as many entries.
        // Each Position prints through its ToString as lat,lon.
        for (int i = 0; i < matched.Tracepoints.Count; i++) Console.WriteLine("  " + matched.Names[i] + " @ " + matched.Tracepoints[i]);

        try
        {
            // The catch expects build() to reject the missing token with a Java exception. If it
            // does not, nothing is printed and the program still returns 0.
            new MapboxDirections.Builder().SetOrigin(from).SetDestination(to).Build();
        }
        catch (Java.Lang.Exception e)
        {
            Console.WriteLine("without an access token: " + e.Message);
        }
        return 0;
    }
}
