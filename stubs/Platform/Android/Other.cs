// Stand-in for the Android platform: Android.Text, Android.Locations (the device's position comes
// from the DEVICE_POSITION setting, "lat,lon") and Android.Webkit (a WebView that loads pages).
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;

namespace Android.Text
{
    [Flags] public enum SpanTypes { ExclusiveExclusive = 33, InclusiveInclusive = 18, ExclusiveInclusive = 34, InclusiveExclusive = 17 }
    [Flags] public enum InputTypes { ClassText = 1, ClassNumber = 2, TextFlagMultiLine = 131072 }
    public enum FromHtmlOptions { ModeLegacy = 0, ModeCompact = 63 }

    public class SpannableString : Java.Lang.Object, Java.Lang.ICharSequence
    {
        readonly string text;
        public SpannableString(string text) { this.text = text ?? ""; }
        public readonly List<(object span, int start, int end)> Spans = new List<(object, int, int)>();
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) => Spans.Add((what, start, end));
        public int Length() => text.Length;
        public override string ToString() => text;
    }

    public static class Html
    {
        /// <summary>
        /// Tags are stripped and entities decoded, so the result is plain text with no spans.
        /// Android returns styled text. The overload below ignores its flags.
        /// </summary>
        public static Java.Lang.ICharSequence FromHtml(string source) => new Java.Lang.String(System.Net.WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Replace(source ?? "", "<.*?>", "")));
        public static Java.Lang.ICharSequence FromHtml(string source, FromHtmlOptions flags) => FromHtml(source);
    }

    public static class TextUtils
    {
        public enum TruncateAt { End, Start, Middle, Marquee }
        public static bool IsEmpty(string s) => string.IsNullOrEmpty(s);
    }
}

namespace Android.Text.Style
{
    public class ForegroundColorSpan : Java.Lang.Object { public ForegroundColorSpan(Android.Graphics.Color color) { Color = color; } public Android.Graphics.Color Color { get; } }
    public class StyleSpan : Java.Lang.Object { public StyleSpan(Android.Graphics.TypefaceStyle style) { } }
    public class RelativeSizeSpan : Java.Lang.Object { public RelativeSizeSpan(float size) { } }
}

namespace Android.Text.Method
{
    public interface IMovementMethod { }
    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod { public static IMovementMethod Instance { get; } = new LinkMovementMethod(); }
    public class ScrollingMovementMethod : Java.Lang.Object, IMovementMethod { }
}

namespace Android.Locations
{
    public enum Accuracy { NoRequirement = 0, Fine = 1, Coarse = 2 }
    public enum Availability { OutOfService = 0, TemporarilyUnavailable = 1, Available = 2 }

    public class Location : Java.Lang.Object
    {
        public Location(string provider) { Provider = provider; }
        public string Provider { get; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public float Accuracy { get; set; }
        public long Time { get; set; }
        public float DistanceTo(Location dest)
        {
            var results = new float[1];
            DistanceBetween(Latitude, Longitude, dest.Latitude, dest.Longitude, results);
            return results[0];
        }
        /// <summary>
        /// Computes a spherical (haversine) distance on a 6371008.8 m radius, where Android
        /// computes on the WGS84 ellipsoid. Only results[0] is filled; Android also writes bearings
        /// when the array is longer.
        /// </summary>
        public static void DistanceBetween(double lat1, double lon1, double lat2, double lon2, float[] results)
        {
            const double r = 6371008.8;
            double dLat = (lat2 - lat1) * Math.PI / 180, dLon = (lon2 - lon1) * Math.PI / 180;
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat1 * Math.PI / 180) * Math.Cos(lat2 * Math.PI / 180) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            results[0] = (float)(2 * r * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a)));
        }
    }

    public interface ILocationListener
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Bundle extras);
    }

    public class Criteria : Java.Lang.Object { public Accuracy Accuracy { get; set; } public bool CostAllowed { get; set; } }

    /// <summary>One provider, "gps", enabled while the DEVICE_POSITION setting gives a position.</summary>
    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";

        /// <summary>The device's position from DEVICE_POSITION ("lat,lon"), or null.</summary>
        public static Location DevicePosition
        {
            get
            {
                var s = System.Environment.GetEnvironmentVariable("DEVICE_POSITION");
                var parts = s?.Split(',');
                if (parts == null || parts.Length != 2) return null;
                return new Location(GpsProvider)
                {
                    Latitude = double.Parse(parts[0], CultureInfo.InvariantCulture),
                    Longitude = double.Parse(parts[1], CultureInfo.InvariantCulture),
                    Accuracy = 10,
                    Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()
                };
            }
        }

        static LocationManager() { SystemServices.Factories[Context.LocationService] = () => new LocationManager(); }
        public static void Register() { }

        /// <summary>
        /// Criteria are ignored. With enabledOnly false, the gps provider is listed even when there
        /// is no position.
        /// </summary>
        public IList<string> GetProviders(Criteria criteria, bool enabledOnly) => DevicePosition != null || !enabledOnly ? new List<string> { GpsProvider } : new List<string>();
        public bool IsProviderEnabled(string provider) => DevicePosition != null;
        public Location GetLastKnownLocation(string provider) => DevicePosition;
        /// <summary>
        /// Delivers at most one update, the current position, through the main looper. minTime and
        /// minDistance are ignored and nothing follows, unlike Android's repeated updates.
        /// </summary>
        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            var position = DevicePosition;
            if (position != null) Looper.MainLooper.Post(() => listener.OnLocationChanged(position));
        }
        public void RemoveUpdates(ILocationListener listener) { }
    }
}

namespace Android.Webkit
{
    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
        public virtual void OnPageFinished(WebView view, string url) { }
        public virtual void OnPageStarted(WebView view, string url, Android.Graphics.Bitmap favicon) { }
    }

    public class WebChromeClient : Java.Lang.Object { }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool DisplayZoomControls { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool UseWideViewPort { get; set; }
        public bool DomStorageEnabled { get; set; }
        public bool AllowFileAccess { get; set; }
        public int DefaultFontSize { get; set; }
        public int TextZoom { get; set; } = 100;
        public void SetSupportZoom(bool v) { }
    }

    /// <summary>Loads file:///android_asset/ pages from the assets and http(s) pages over the network; keeps the page's text.</summary>
    public class WebView : Android.Widget.FrameLayout
    {
        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }
        /// <summary>The loaded page as plain text (tags removed).</summary>
        public string PageText { get; private set; }
        WebViewClient client;
        public void SetWebViewClient(WebViewClient c) => client = c;
        public void SetWebChromeClient(WebChromeClient c) { }

        /// <summary>
        /// Loads synchronously on the calling thread, blocking on HTTP, and runs no JavaScript.
        /// Android loads asynchronously and renders the page.
        /// </summary>
        public void LoadUrl(string url)
        {
            if (client != null && client.ShouldOverrideUrlLoading(this, url)) return;
            Url = url;
            client?.OnPageStarted(this, url, null);
            try
            {
                string html;
                const string asset = "file:///android_asset/";
                if (url.StartsWith(asset))
                    using (var r = new System.IO.StreamReader(Android.Content.Res.AssetManager.Instance.Open(url.Substring(asset.Length)))) html = r.ReadToEnd();
                else if (url.StartsWith("file://")) html = System.IO.File.ReadAllText(new System.Uri(url).LocalPath);
                else using (var http = new System.Net.Http.HttpClient { Timeout = TimeSpan.FromSeconds(20) }) html = http.GetStringAsync(url).Result;
                PageText = Text(html);
            }
            catch (Exception e) { PageText = "Webpage not available: " + (e.InnerException ?? e).Message; }
            client?.OnPageFinished(this, url);
            Android.App.ActivityStack.Changed();
        }

        public void LoadData(string data, string mimeType, string encoding) { PageText = Text(data); Android.App.ActivityStack.Changed(); }
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl) => LoadData(data, mimeType, encoding);
        /// <summary>
        /// No history is kept: Android's WebView can go back after loading pages, but this stub
        /// never can.
        /// </summary>
        public bool CanGoBack() => false;
        public void GoBack() { }

        static string Text(string html)
        {
            html = System.Text.RegularExpressions.Regex.Replace(html, "<(script|style)[^>]*>.*?</\\1>", "", System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            html = System.Text.RegularExpressions.Regex.Replace(html, "<(br|/p|/h[1-6]|/li|/div|/tr)[^>]*>", "\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            var text = System.Net.WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Replace(html, "<.*?>", ""));
            return System.Text.RegularExpressions.Regex.Replace(text, "[ \t]*\n\\s*", "\n").Trim();
        }

        public override string Describe() => base.Describe() + " " + Url + (PageText != null ? "\n" + PageText : "");
    }
}
