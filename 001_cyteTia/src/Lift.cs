/*
 * JSON shapes for lift data read with Newtonsoft. Every field of a lift is a string, coordinates
 * included.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace cyteTia
{
    /// <summary>
    /// The station lifts bundled with the app (Lift.json).
    /// </summary>
    public class Lifts
    {
        [JsonProperty("Lifts")]
        public List<Lift> LiftList { get; set; }
    }

    public class Lift
    {
        [JsonProperty("LiftID")]
        public string LiftID { get; set; }

        [JsonProperty("Name")]
        public string Name { get; set; }

        [JsonProperty("Place")]
        public string Place { get; set; }

        /// <summary>
        /// Latitude and Longitude are strings and must be parsed before they are used as numbers.
        /// </summary>
        [JsonProperty("Latitude")]
        public string Latitude { get; set; }

        [JsonProperty("Longitude")]
        public string Longitude { get; set; }

        /// <summary>
        /// Not read from JSON, so it starts as Working, the enum's first value.
        /// </summary>
        [JsonIgnore]
        public LiftStatus Status { get; set; }
    }

    public enum LiftStatus
    {
        Working,
        Broken
    }
}
