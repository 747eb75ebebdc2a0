/*
 * Holds tariff data read from API JSON and stored in Realm. TariffResult keeps a get-only,
 * Realm-managed list of FareSetItem entries, and Ticket holds a name, description, whole-number
 * price and currency string.
 */
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Realms;
using Realms.Weaving;

namespace cyteTia
{
    //############################################################################################
    [Realms.Preserve(AllMembers = true)]
    public class TariffResult : RealmObject
    {
        /// <summary>
        /// Get-only because Realm owns the list, and items from "fareSetItem" are added into it.
        /// </summary>
        [JsonProperty("fareSetItem"), Realms.Preserve]
        public IList<FareSetItem> FareSetItem { get; }



    }
    //############################################################################################
    [Realms.Preserve(AllMembers = true)]
    public class Ticket : RealmObject
    {
        [JsonProperty("name"), Realms.Preserve]
        public string Name { get; set; }

        [JsonProperty("desc"), Realms.Preserve]
        public string Desc { get; set; }

        /// <summary>
        /// The price is read as an int, and its unit comes only from the separate currency string
        /// in Cur.
        /// </summary>
        [JsonProperty("price"), Realms.Preserve]
        public int Price { get; set; }

        [JsonProperty("cur"), Realms.Preserve]
        public string Cur { get; set; }


    }
}
