/*
 * Holds the stop and stop-location records read from API JSON and stored in Realm, where each
 * JsonProperty ties a JSON key to a property. Stops holds a list of Stop entries.
 * StopLocationOrCoordLocation wraps a single StopLocation. Stop and StopLocation each carry a
 * name, ids and longitude/latitude doubles, and Stop adds route index and arrival and departure
 * fields.
 */
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Realms;
using System.Linq;
using Realms.Weaving;


namespace cyteTia
{
    // Stop from API
    //############################################################################################
    [Realms.Preserve(AllMembers = true)]
    public class Stop : RealmObject
    {
        /// <summary>
        /// Filled from the nested JSON object under the key "Notes" and stored with the stop as a
        /// related object.
        /// </summary>
        [JsonProperty("Notes"), Realms.Preserve]
        public Notes Notes { get; set; }

        [JsonProperty("name"), Realms.Preserve]
        public string Name { get; set; }

        [JsonProperty("id"), Realms.Preserve]
        public string Id { get; set; }

        [JsonProperty("extId"), Realms.Preserve]
        public string ExtId { get; set; }

        [JsonProperty("routeIdx"), Realms.Preserve]
        public int RouteIdx { get; set; }

        [JsonProperty("lon"), Realms.Preserve]
        public double Lon { get; set; }

        [JsonProperty("lat"), Realms.Preserve]
        public double Lat { get; set; }

        /// <summary>
        /// Departure and arrival times and dates stay as the strings the API sends, and nothing
        /// here parses or checks their format.
        /// </summary>
        [JsonProperty("depTime"), Realms.Preserve]
        public string DepTime { get; set; }

        [JsonProperty("depDate"), Realms.Preserve]
        public string DepDate { get; set; }

        [JsonProperty("arrTime"), Realms.Preserve]
        public string ArrTime { get; set; }

        [JsonProperty("arrDate"), Realms.Preserve]
        public string ArrDate { get; set; }

        [JsonProperty("arrPrognosisType"), Realms.Preserve]
        public string ArrPrognosisType { get; set; }
    }


    //############################################################################################
    [Realms.Preserve(AllMembers = true)]
    public class StopLocation : RealmObject
    {
        /// <summary>
        /// The notes attached to a location, read from the nested JSON object under the key
        /// "LocationNotes".
        /// </summary>
        [JsonProperty("LocationNotes"), Realms.Preserve]
        public LocationNotes LocationNotes { get; set; }

        [JsonProperty("id"), Realms.Preserve]
        public string Id { get; set; }

        [JsonProperty("extId"), Realms.Preserve]
        public string ExtId { get; set; }

        [JsonProperty("name"), Realms.Preserve]
        public string Name { get; set; }

        [JsonProperty("lon"), Realms.Preserve]
        public double Lon { get; set; }

        [JsonProperty("lat"), Realms.Preserve]
        public double Lat { get; set; }

        /// <summary>
        /// Weight and Products are plain ints copied from the JSON, and this class gives their
        /// values no further meaning.
        /// </summary>
        [JsonProperty("weight"), Realms.Preserve]
        public int Weight { get; set; }

        [JsonProperty("products"), Realms.Preserve]
        public int Products { get; set; }


    }
    //############################################################################################
    [Realms.Preserve(AllMembers = true)]
    public class StopLocationOrCoordLocation : RealmObject
    {
        /// <summary>
        /// Only the StopLocation variant is mapped, so JSON carrying any other key under this
        /// object leaves this property null.
        /// </summary>
        [JsonProperty("StopLocation"), Realms.Preserve]
        public StopLocation StopLocation { get; set; }



    }
    //############################################################################################
    [Realms.Preserve(AllMembers = true)]
    public class Stops : RealmObject
    {
        /// <summary>
        /// Realm requires to-many lists to be get-only, so the deserializer adds each Stop to the
        /// list Realm supplies instead of assigning a new list.
        /// </summary>
        [JsonProperty("Stop"), Realms.Preserve]
        public IList<Stop> Stop { get; }




    }
}
