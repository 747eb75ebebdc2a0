/*
 * Calls two REST services through RestSharp clients that are built once per instance, and keeps
 * fetched projects in Realm stores, one per language. GetProject fetches the English copy and then
 * the German one. Each copy is stored in its own Realm, and the method returns whichever one was
 * fetched last. GetTrip sends coordinates, date and time as a query string to the trip endpoint.
 * Every method catches its own exceptions. GetProject and GetTrip then return new empty objects,
 * GetProjectInfos returns null and CheckMapboxStyle returns true.
 */
using System;
using System.Threading.Tasks;
using Plugin.CurrentActivity;
using RestSharp.Portable;
using RestSharp.Portable.HttpClient;
using Realms;

namespace cyteTia
{
    public class ApiController
    {
        /// <summary>
        /// Sent as the token query parameter on every project request made through mtClient.
        /// </summary>
        readonly string mtToken = GlobalSettings.BrateVelToken;
        /// <summary>
        /// client serves trip queries and mtClient serves project requests; the constructor builds
        /// each one and every call reuses it.
        /// </summary>
        readonly RestSharp.Portable.HttpClient.RestClient client;
        readonly RestSharp.Portable.HttpClient.RestClient mtClient;
        Realm realm;

		public ApiController()
        {
            client = new RestSharp.Portable.HttpClient.RestClient(GlobalSettings.VbbProtocol + GlobalSettings.VbbUrl);

            mtClient = new RestSharp.Portable.HttpClient.RestClient(GlobalSettings.BrateVelUrl);

            // Opened for the language set at construction, so later changes to GlobalSettings.Lang
            // do not reopen it.
            realm = Manager.GetRealm(GlobalSettings.Lang);
		}

		/// <summary>
		/// Each language store is wiped only in the write that stores its new project, so a failed
		/// request keeps the project stored before.
		/// </summary>
		public async Task<Project> GetProject(string name)
		{
            // Returned as this empty object if both requests throw.
            Project restResponse = new Project();

            var realmDE = Manager.GetRealm("de");
            var realmEN = Manager.GetRealm("en");

            try{
                var projectsEN = "api/v1/en/" + name + ".json?token=" + mtToken;
                var request = new RestRequest(projectsEN, Method.GET);
                request.AddUrlSegment("output", "json");
                var response = await mtClient.Execute<Project>(request);
                restResponse = response.Data;

                // RemoveAll and Add run in one transaction, so the English store ends up holding
                // just this project; passing true lets Add replace an object with a matching
                // primary key.
                realmEN.Write(() =>
                {
                    realmEN.RemoveAll();
                    var project = response.Data;
                    // The suffix keeps the two language copies apart, e.g. name "abc" is stored as
                    // "abc_en".
                    project.Name = name + "_en";
                    project.Language = "en";
                    realmEN.Add<Project>(project, true);
                });
			}catch (Exception) { 

			}
			try
			{

                var projects_de = "api/v1/de/" + name + ".json?token=" + mtToken;
                var request = new RestRequest(projects_de, Method.GET);
                request.AddUrlSegment("output", "json");
                var response = await mtClient.Execute<Project>(request);

                // Overwrites the English result, so the caller gets German data when this request
                // succeeds and the English data when only this one fails.
                restResponse = response.Data;

                realmDE.Write(() =>
                {
                    realmDE.RemoveAll();
                    var project = response.Data;
                    project.Name = name + "_de";
                    project.Language = "de";
                    realmDE.Add<Project>(project, true);
                });

            }
			catch (Exception)
			{

			}

            return restResponse;

        }

        public async Task<Trips> GetTrip(string originCoordLat, string originCoordLong, string destCoordLat, string destCoordLong, string date, string time)
        {
            var restResponse = new Trips();

            try
            {

                // Comma decimals from locale formatting become dots, e.g. "52,5163" becomes
                // "52.5163", because the values are pasted straight into the query string.
                originCoordLat = originCoordLat.Replace(",", ".");
                originCoordLong = originCoordLong.Replace(",", ".");
                destCoordLat = destCoordLat.Replace(",", ".");
                destCoordLong = destCoordLong.Replace(",", ".");
                // Percent-encodes the colon, e.g. "14:30" becomes "14%3A30"; nothing else in the
                // query is encoded here.
                time = time.Replace(":", "%3A");


                var request = new RestRequest("trip?originCoordLat=" + originCoordLat + "&originCoordLong=" + originCoordLong + "&destCoordLat=" + destCoordLat + "&destCoordLong=" + destCoordLong + "&date=" + date + "&time=" + time + "&poly=1&passlist=1&accessId=" + GlobalSettings.VbbAccessID + "&format=" + GlobalSettings.Format + "&lang=" + GlobalSettings.Lang, Method.GET);
                var response = await client.Execute<Trips>(request);
                restResponse = response.Data;
            }
            catch (Exception) { 

            }

            // An empty Trips when any step above throws.
            return restResponse;
        }

        /// <summary>
        /// Requests one fixed style and deserializes it into a local, but the returned value is
        /// true in every case.
        /// </summary>
        public async Task<bool> CheckMapboxStyle(string url) {

            MapboxStyle style = null;

            try {
				RestSharp.Portable.HttpClient.RestClient mapboxClient = new RestSharp.Portable.HttpClient.RestClient("https://api.mapbox.com/styles/v1/");
				var request = new RestRequest("bratevel-ab/cj3bqol2l00002sntvsh025so?access_token="+GlobalSettings.MapboxKey, Method.GET);
				var response = await mapboxClient.Execute<MapboxStyle>(request);
				style = response.Data;
			}
			catch (Exception) { }

            return true;

        }

        public async Task<ProjectInfo> GetProjectInfos(string name)
        {
            var restResponse = new ProjectInfo();

            try
            {
                // Reads GlobalSettings.Lang at call time, unlike the realm field, and adds
                // short=true as a query flag.
                var request = new RestRequest("api/v2/" + GlobalSettings.Lang + "/mobile_apps/" + name + ".json?token=" + mtToken + "&short=true", Method.GET);
                request.AddUrlSegment("output", "json");
                var response = await mtClient.Execute<ProjectInfo>(request);
                restResponse = response.Data;
            }
            catch (Exception)
            {
                // Unlike the other methods, a failure yields null rather than an empty object, so
                // callers must check for it.
                return null;
            }

            return restResponse;
        }
    }
}
