/*
 * Maps a disability entry from snake_case JSON keys to Realm properties.
 */
using System;
using Newtonsoft.Json;
using Realms;

namespace cyteTia
{
	[Preserve(AllMembers = true)]
	public class Disability : RealmObject
	{
		#region Property Setter

		[Preserve]
		[JsonProperty("id")]
		public int Id { get; set; }

		[Preserve]
		[JsonProperty("name")]
		public string Name { get; set; }

		[Preserve]
		[JsonProperty("param_mapping")]
		public string ParamMapping { get; set; }

		/// <summary>
		/// Json.NET converts the created_at and updated_at text into DateTimeOffset values while
		/// deserialising.
		/// </summary>
		[Preserve]
		[JsonProperty("created_at")]
		public DateTimeOffset CreatedAt { get; set; }

		[Preserve]
		[JsonProperty("updated_at")]
		public DateTimeOffset UpdatedAt { get; set; }
		#endregion
	}
}
