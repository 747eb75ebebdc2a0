/*
 * Icon links at two sizes plus a default and an English description, stored in Realm.
 */
using Newtonsoft.Json;
using Realms;

namespace cyteTia
{
	[Preserve(AllMembers = true)]
	public class Icon : RealmObject
	{
		#region Property Setter

		/// <summary>
		/// The JSON keys "128" and "40" are not valid C# identifiers, so these properties carry an
		/// Icon prefix.
		/// </summary>
		[Preserve]
		[JsonProperty("128")]
		public string Icon128 { get; set; }

		[Preserve]
		[JsonProperty("40")]
		public string Icon40 { get; set; }

		[Preserve]
		[JsonProperty("description")]
		public string Description { get; set; }

		[Preserve]
		[JsonProperty("description_en")]
		public string DescriptionEn { get; set; }
		#endregion
	}
}
