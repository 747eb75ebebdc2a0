using System.Collections.Generic;
using Newtonsoft.Json;

namespace cyteTia
{
    /// <summary>
    /// Answer of the transit trip service: the trips found between two points.
    /// </summary>
    public class Trips
    {
        [JsonProperty("Trip")]
        public List<Trip> Trip { get; set; } = new List<Trip>();
    }

    public class Trip
    {
        [JsonProperty("tripId")]
        public string TripId { get; set; }

        [JsonProperty("LegList")]
        public LegList LegList { get; set; }
    }

    public class LegList
    {
        [JsonProperty("Leg")]
        public List<Leg> Leg { get; set; } = new List<Leg>();
    }

    /// <summary>
    /// One part of a trip: a walk ("WALK") or a ride ("JNY") from Origin to Destination.
    /// </summary>
    public class Leg
    {
        [JsonProperty("Origin")]
        public Destination Origin { get; set; }

        [JsonProperty("Destination")]
        public Destination Destination { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("category")]
        public string Category { get; set; }

        [JsonProperty("direction")]
        public string Direction { get; set; }
    }
}
