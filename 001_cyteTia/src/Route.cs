/*
 * Route and track data in the same Realm and JSON form as the project. Routes refer to places and
 * tracks only by id. Each id sits in a one-field wrapper object (PoiId, TrackId, RouteId), and
 * each position is a Coord object.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Realms;

namespace cyteTia
{
    /// <summary>
    /// A themed route through the city: its places (PoiIds), the tracks drawn between them and its
    /// own line of coordinates.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class Route : RealmObject
    {
        [Preserve]
        [JsonProperty("id")]
        public int Id { get; set; }

        [Preserve]
        [JsonProperty("name")]
        public string Name { get; set; }

        [Preserve]
        [JsonProperty("short_name")]
        public string ShortName { get; set; }

        [Preserve]
        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// Kept as the text the service sends; each Track carries its own colour.
        /// </summary>
        [Preserve]
        [JsonProperty("color")]
        public string Color { get; set; }

        /// <summary>
        /// May be null. DownloadProject skips routes without an image when it collects images to
        /// fetch.
        /// </summary>
        [Preserve]
        [JsonProperty("image")]
        public Image Image { get; set; }

        /// <summary>
        /// PoiIds and TrackIds hold only ids; the places and tracks themselves are in the project's
        /// Pois and Tracks lists.
        /// </summary>
        [Preserve]
        [JsonProperty("poi_ids")]
        public IList<PoiId> PoiIds { get; }

        [Preserve]
        [JsonProperty("track_ids")]
        public IList<TrackId> TrackIds { get; }

        /// <summary>
        /// The route's own line, separate from the Coords of the tracks it names.
        /// </summary>
        [Preserve]
        [JsonProperty("coords")]
        public IList<Coord> Coords { get; }
    }

    /// <summary>
    /// A line drawn on the map in its own colour.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class Track : RealmObject
    {
        [Preserve]
        [JsonProperty("id")]
        public int Id { get; set; }

        [Preserve]
        [JsonProperty("color")]
        public string Color { get; set; }

        [Preserve]
        [JsonProperty("coords")]
        public IList<Coord> Coords { get; }
    }

    [Preserve(AllMembers = true)]
    public class Coord : RealmObject
    {
        [Preserve]
        [JsonProperty("latitude")]
        public double Latitude { get; set; }

        [Preserve]
        [JsonProperty("longitude")]
        public double Longitude { get; set; }
    }

    [Preserve(AllMembers = true)]
    public class PoiId : RealmObject
    {
        /// <summary>
        /// This property is named Id, while RouteId and TrackId expose lower-case routeId and
        /// trackId. Code reading them must use these exact names.
        /// </summary>
        [Preserve]
        [JsonProperty("poi_id")]
        public int Id { get; set; }
    }

    [Preserve(AllMembers = true)]
    public class RouteId : RealmObject
    {
        /// <summary>
        /// Maps the JSON key route_id to the lower-case property routeId.
        /// </summary>
        [Preserve]
        [JsonProperty("route_id")]
        public int routeId { get; set; }
    }

    [Preserve(AllMembers = true)]
    public class TrackId : RealmObject
    {
        /// <summary>
        /// Maps the JSON key track_id to the lower-case property trackId.
        /// </summary>
        [Preserve]
        [JsonProperty("track_id")]
        public int trackId { get; set; }
    }
}
