/*
 * Realm-stored shapes for the short project list. The JSON keys begin with a colon and are mapped
 * through JsonProperty, and Preserve stops the linker from removing these members.
 */
using System.Collections.Generic;
using Android.Content;
using Newtonsoft.Json;
using Realms;

namespace cyteTia {
    [Preserve(AllMembers = true)]
    public class ProjectInfo : RealmObject {
        [Preserve]
        [JsonProperty(":projects")]
        public IList<ProjectDetail> Projects { get; }
    }

    [Preserve(AllMembers = true)]
    public class ProjectDetail : RealmObject {
        [Preserve]
        [JsonProperty(":id")]
        public string Id { get; set; }

        [JsonProperty(":name")]
        [Preserve]
        public string Name { get; set; }

        [Preserve]
        [JsonProperty(":slug")]
        public string Slug { get; set; }

        [Preserve]
        [JsonProperty(":content_updated_at")]
        public int UpdatedAt { get; set; }
    }
}
