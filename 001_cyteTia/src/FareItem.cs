/*
 * A priced fare entry with a description and tickets, stored in Realm.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Realms;

namespace cyteTia
{
	[Preserve(AllMembers = true)]
	public class FareItem : RealmObject
	{
		#region Property Setter

		/// <summary>
		/// Get-only: Realm owns the list, so tickets are added to it, never assigned.
		/// </summary>
		[Preserve]
		[JsonProperty("ticket")]
		public IList<Ticket> Ticket { get; }

		[Preserve]
		[JsonProperty("desc")]
		public string Desc { get; set; }

		[Preserve]
		[JsonProperty("price")]
		public int Price { get; set; }
		#endregion
	}
}
