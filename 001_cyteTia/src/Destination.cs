/*
 * Stores a destination read from JSON in Realm. Preserve keeps every member from being stripped by
 * the linker, so Realm and Json.NET can still reach them by reflection.
 */
using Realms;
using Newtonsoft.Json;


namespace cyteTia
{
	[Preserve(AllMembers = true)]
	public class Destination : RealmObject
	{
		#region Property Setter

		[Preserve]
		[JsonProperty("Notes")]
		public Notes Notes { get; set; }

		[Preserve]
		[JsonProperty("name")]
		public string Name { get; set; }

		[Preserve]
		[JsonProperty("type")]
		public string Type { get; set; }

		[Preserve]
		[JsonProperty("id")]
		public string Id { get; set; }

		[Preserve]
		[JsonProperty("extId")]
		public string ExtId { get; set; }

		/// <summary>
		/// Longitude and latitude are plain doubles with no range check.
		/// </summary>
		[Preserve]
		[JsonProperty("lon")]
		public double Lon { get; set; }

		[Preserve]
		[JsonProperty("lat")]
		public double Lat { get; set; }

		[Preserve]
		[JsonProperty("prognosisType")]
		public string PrognosisType { get; set; }

		/// <summary>
		/// Time and Date stay as raw strings and are never parsed here, so callers must interpret
		/// their format.
		/// </summary>
		[Preserve]
		[JsonProperty("time")]
		public string Time { get; set; }

		[Preserve]
		[JsonProperty("date")]
		public string Date { get; set; }
		#endregion
	}
}
