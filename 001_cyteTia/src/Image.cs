using Newtonsoft.Json;
using Realms;

namespace cyteTia
{
    [Preserve(AllMembers = true)]
    public class Image : RealmObject
    {
        [Preserve]
        [JsonProperty("url")]
        public string Url { get; set; }

        [Preserve]
        [JsonProperty("copyright")]
        public string Copyright { get; set; }
    }
}
