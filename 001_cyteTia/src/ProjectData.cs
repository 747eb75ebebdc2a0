/*
 * The root object of a project as read from JSON and kept in Realm. Its list properties are
 * get-only, so their contents can be added to but the lists cannot be replaced.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Realms;

namespace cyteTia
{
    /// <summary>
    /// The downloaded city project of one language: its places, routes, tracks and categories.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class Project : RealmObject
    {
        /// <summary>
        /// As the primary key, Name cannot repeat within one language's store.
        /// </summary>
        [Preserve]
        [PrimaryKey]
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// DownloadProject and DownloadMap find the project by matching this against
        /// Settings.Language.
        /// </summary>
        [Preserve]
        [JsonProperty("language")]
        public string Language { get; set; }

        [Preserve]
        [JsonProperty("pois")]
        public IList<Pois> Pois { get; }

        [Preserve]
        [JsonProperty("routes")]
        public IList<Route> Routes { get; }

        [Preserve]
        [JsonProperty("tracks")]
        public IList<Track> Tracks { get; }

        [Preserve]
        [JsonProperty("categories")]
        public IList<Category> Categories { get; }
    }
}
