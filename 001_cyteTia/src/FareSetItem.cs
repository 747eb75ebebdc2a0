/*
 * Groups fare entries under a shared description; like FareItem's tickets, its list is get-only
 * and filled in place rather than replaced.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Realms;

namespace cyteTia
{
	[Preserve(AllMembers = true)]
	public class FareSetItem : RealmObject
	{
		#region Property Setter

		[Preserve]
		[JsonProperty("fareItem")]
		public IList<FareItem> FareItem { get; }

		[Preserve]
		[JsonProperty("desc")]
		public string Desc { get; set; }
		#endregion
	}
}
