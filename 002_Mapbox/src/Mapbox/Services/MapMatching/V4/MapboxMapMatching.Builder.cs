/*
 * Connects the base builder's overridable members to this builder's own methods. Code that holds
 * only the base builder type can then set the access token and build.
 */
using System;
using Java.Lang;
using Mapbox.Services.MapMatching.V4.Models;
using Mapbox.Services.Commons.GeoJson;
using Square.OkHttp3;

namespace Mapbox.Services.MapMatching.V4
{
    public partial class MapboxMapMatching
    {
        [global::Android.Runtime.Register("com/mapbox/services/mapmatching/v4/MapboxMapMatching$Builder", DoNotGenerateAcw=true)]
        public partial class Builder : Services.Commons.MapboxBuilder
        {
            public override Java.Lang.Object _Build()
            {
                return Build();
            }
             
           public override Services.Commons.MapboxBuilder _SetAccessToken(string accessToken)
            {
                // Gives back whatever SetAccessToken returns, typed as the base builder, so calls
                // can still be chained.
                return SetAccessToken(accessToken);
            }
        }

    }
}
