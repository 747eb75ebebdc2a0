/*
 * Wraps a single GIS reference string from the JSON "ref" key.
 */
using Realms;
using Newtonsoft.Json;


namespace cyteTia
{
	[Preserve(AllMembers = true)]
	public class GisRef : RealmObject
	{
		#region Property Setter

		[Preserve]
		[JsonProperty("ref")]
		public string Ref { get; set; }
		#endregion
	}
}
