using System.Collections.Generic;
using Newtonsoft.Json;
using Realms;

namespace cyteTia
{
    /// <summary>
    /// One entry of a place's content list, wrapping the content node itself.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class ContentNodes : RealmObject
    {
        [Preserve]
        [JsonProperty("content_node")]
        public ContentNode ContentNode { get; set; }
    }

    /// <summary>
    /// A titled block of a place's content (description, directions, accessibility), made of
    /// components.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class ContentNode : RealmObject
    {
        [Preserve]
        [JsonProperty("uuid")]
        public string Uuid { get; set; }

        [Preserve]
        [JsonProperty("name")]
        public string Name { get; set; }

        [Preserve]
        [JsonProperty("title")]
        public string Title { get; set; }

        [Preserve]
        [JsonProperty("components")]
        public IList<Component> Components { get; }
    }
}
