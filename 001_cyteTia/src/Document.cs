/*
 * Stores a named document link, with its url and name read from JSON.
 */
using Newtonsoft.Json;
using Realms;

namespace cyteTia
{
	[Preserve(AllMembers = true)]
	public class Document : RealmObject
	{
		#region Property Setter

		[Preserve]
		[JsonProperty("url")]
		public string Url { get; set; }

		[Preserve]
		[JsonProperty("name")]
		public string Name { get; set; }
		#endregion
	}
}
