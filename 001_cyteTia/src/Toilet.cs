/*
 * Plain, non-Realm classes for toilet JSON, where Toilets maps the "Toilets" array onto Items and
 * each Toilet keeps its coordinates and address fields as strings.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace cyteTia
{
    public class Toilets
    {
        [JsonProperty("Toilets")]
        public IList<Toilet> Items { get; set; }

    }

    public class Toilet
    {
        /// <summary>
        /// Latitude and Longitude stay strings, unlike the double coordinates on stops, so callers
        /// must parse them themselves.
        /// </summary>
        [JsonProperty("Latitude")]
        public string Latitude { get; set; }

        [JsonProperty("Longitude")]
        public string Longitude { get; set; }

        [JsonProperty("ZipCode")]
        public string ZipCode { get; set; }

        [JsonProperty("City")]
        public string City { get; set; }

        [JsonProperty("Area")]
        public string Area { get; set; }

        [JsonProperty("Street")]
        public string Street { get; set; }

        [JsonProperty("StreetNr")]
        public string StreetNr { get; set; }

        /// <summary>
        /// Maps the JSON key "Standort_ID" onto StandortID.
        /// </summary>
        [JsonProperty("Standort_ID")]
        public string StandortID { get; set; }
          
    }
}
