/*
 * Calls the directions, geocoding and map-matching builders directly against a local server
 * started by the class fixture, and checks the parsed replies and the builders' argument checks.
 * Each test builds a request, blocks on ExecuteCallAsync through Result, and asserts on the model
 * it gets back. The constructor has to run first, so the server address is in the environment
 * before any call is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mapbox.Services.Commons.Models;
using Mapbox.Services.Directions.V5;
using Mapbox.Services.GeoCoding.V5;
using Mapbox.Services.MapMatching.V4;
using Xunit;

namespace Tests
{
    /// <summary>The map-services bindings against the stand-in services server.</summary>
    public class BindingTests : IClassFixture<AppRun>
    {
        readonly Position station, tower;

        public BindingTests(AppRun server)
        {
            // xUnit creates a new instance for each test, so this address is set again before
            // every call, with the fixture's port and a trailing slash.
            Environment.SetEnvironmentVariable("CYTETIA_SERVER", "http://localhost:" + server.Port + "/");
            // FromCoordinates takes longitude first and latitude second.
            station = Position.FromCoordinates(13.3694, 52.5251);
            tower = Position.FromCoordinates(13.4094, 52.5208);
        }

        [Fact]
        public void DirectionsComputeOneLegPerPairOfPoints()
        {
            // The origin, one intermediate coordinate and the destination make three points, and
            // so two legs; Single fails unless exactly one route comes back.
            var route = new MapboxDirections.Builder().SetAccessToken("t").SetOrigin(station).SetDestination(tower)
                .SetCoordinates(new List<Position> { Position.FromCoordinates(13.3967, 52.5212) }).SetProfile("walking").Build()
                .ExecuteCallAsync().Result.Routes.Single();
            Assert.Equal(2, route.Legs.Count);
            Assert.Equal("Central Station – Museum Island", route.Legs[0].Summary);
            Assert.InRange(route.Distance, 2750, 2800);
            // The duration must equal the distance divided by 1.4 to zero decimal places; for
            // example, 2772 m gives 1980.
            Assert.Equal(route.Distance / 1.4, route.Duration, 0);
        }

        [Fact]
        public void GeocodingFindsPlacesByName()
        {
            var features = new MapboxGeocoding.Builder().SetAccessToken("t").SetLocation("tower").Build().ExecuteCallAsync().Result.Features;
            Assert.Equal("TV Tower, Berlin", Assert.Single(features).PlaceName);
        }

        [Fact]
        public void MapMatchingSnapsEachPointToTheNearestPlace()
        {
            var trace = new List<Position> { Position.FromCoordinates(13.3693, 52.5253), Position.FromCoordinates(13.4090, 52.5210) };
            var matched = new MapboxMapMatching.Builder().SetAccessToken("t").SetTrace(trace).Build().ExecuteCallAsync().Result;
            Assert.Equal(new[] { "Central Station", "TV Tower" }, matched.Names);
            // The trace point sent at 52.5210 comes back at 52.5208, the tower's own latitude, so
            // the point is moved onto the place and not echoed.
            Assert.Equal(52.5208, matched.Tracepoints[1].Latitude);
        }

        [Fact]
        public void BuildRefusesAMissingTokenOrTooFewCoordinates()
        {
            // ThrowsAny also accepts subclasses of the Java exception the binding raises; an
            // origin on its own is only one coordinate.
            var noToken = Assert.ThrowsAny<Java.Lang.Exception>(() => new MapboxDirections.Builder().SetOrigin(station).SetDestination(tower).Build());
            Assert.Contains("access token", noToken.Message);
            var onePoint = Assert.ThrowsAny<Java.Lang.Exception>(() => new MapboxDirections.Builder().SetAccessToken("t").SetOrigin(station).Build());
            Assert.Contains("at least two coordinates", onePoint.Message);
        }
    }
}
