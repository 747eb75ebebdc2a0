/*
 * Adds an awaitable form of the map-matching request. A callback handler is created, handed to the
 * enqueued call, and the handler's task is returned to the caller.
 */
using Java.Lang;
using Android.Runtime;
using Java.Interop;


using Square.Retrofit2;
using Mapbox.Services.GeoCoding.V5;
using Mapbox.Services.GeoCoding.V5.Models;

using Mapbox.Services.Directions.V5.Models;
using Mapbox.Services.Commons;
using Java.Util.Concurrent;
using System.Threading.Tasks;
using Mapbox.Services.MapMatching.V4.Models;
using Mapbox.Services.Commons.GeoJson;
using Square.OkHttp3;

namespace Mapbox.Services.MapMatching.V4
{
    [global::Android.Runtime.Register("com/mapbox/services/mapmatching/v4/MapboxMapMatching", DoNotGenerateAcw=true)]
    public partial class MapboxMapMatching : MapboxService
    {
        public Task<MapMatchingResponse> ExecuteCallAsync()
        {
            var handler = new Commons.RetrofitCallbackHandler<MapMatchingResponse>();
            // The call is queued to run asynchronously, so this method returns without waiting.
            // The result reaches the caller only through the handler's task.
            EnqueueCall(handler);
            return handler.GetResponseAsync();
        }
    }
}
