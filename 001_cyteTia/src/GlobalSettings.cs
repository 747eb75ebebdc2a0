using System;

namespace cyteTia
{
    /// <summary>
    /// App-wide settings. The content and trip services are reached at the address in the
    /// environment variable CYTETIA_SERVER (default: this machine's stand-in server); keys and
    /// tokens come from the environment too.
    /// </summary>
    public static class GlobalSettings
    {
        static readonly Uri Server = new Uri(Environment.GetEnvironmentVariable("CYTETIA_SERVER") ?? "http://localhost:5080/");

        public static string Lang = "en";

        public static string BrateVelUrl = Server.AbsoluteUri;
        public static string MindTagsUrl = Server.AbsoluteUri;
        public static string BrateVelToken = Environment.GetEnvironmentVariable("CYTETIA_TOKEN") ?? "";
        public static string VbbBrokenLiftURL = Server.AbsoluteUri + "lifts.rss";

        public static string VbbProtocol = Server.Scheme + "://";
        public static string VbbUrl = Server.Authority + "/";
        public static string VbbAccessID = Environment.GetEnvironmentVariable("CYTETIA_ACCESS_ID") ?? "";
        public static string Format = "json";

        public static string MapboxKey = Environment.GetEnvironmentVariable("CYTETIA_MAPBOX_KEY") ?? "";
        public static string MapboxStyleUrl = "mapbox://styles/bratevel-ab/cj3bqol2l00002sntvsh025so";

        public static int IconFactor = 12;
        public static float FontSizeNormal = 16;
        public static float FontSizeSmall = 13;
    }
}
