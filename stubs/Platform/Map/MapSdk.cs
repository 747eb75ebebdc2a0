// Stand-in for the Mapbox Android map SDK (a renderer, not rebuilt): a map that holds its camera,
// markers, polylines and listeners, icons made from bitmaps, and offline regions that report
// their progress. The host's screen print lists what the map holds.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Mapbox.Annotations;
using Mapbox.Camera;
using Mapbox.Geometry;

namespace Mapbox
{
    /// <summary>
    /// Keeps map state as plain lists and fields, applies every change at once and reports it
    /// through ActivityStack.Changed, so a view's Describe text follows what the app did.
    /// </summary>
    public static class MapboxAccountManager
    {
        public static string AccessToken { get; private set; }
        public static void Start(Context context, string accessToken) => AccessToken = accessToken;
    }
}

namespace Mapbox.Geometry
{
    public class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public override string ToString() => Latitude.ToString("0.#####", CultureInfo.InvariantCulture) + "," + Longitude.ToString("0.#####", CultureInfo.InvariantCulture);
    }

    public class LatLngBounds : Java.Lang.Object
    {
        public LatLng SouthWest { get; private set; }
        public LatLng NorthEast { get; private set; }
        public LatLng Center => new LatLng((SouthWest.Latitude + NorthEast.Latitude) / 2, (SouthWest.Longitude + NorthEast.Longitude) / 2);

        public class Builder : Java.Lang.Object
        {
            readonly List<LatLng> points = new List<LatLng>();
            public Builder Include(LatLng point) { points.Add(point); return this; }
            public LatLngBounds Build()
            {
                if (points.Count < 2) throw new InvalidOperationException("Cannot create a LatLngBounds from less than 2 points");
                return new LatLngBounds {
                    SouthWest = new LatLng(points.Min(p => p.Latitude), points.Min(p => p.Longitude)),
                    NorthEast = new LatLng(points.Max(p => p.Latitude), points.Max(p => p.Longitude))
                };
            }
        }
    }
}

namespace Mapbox.Camera
{
    public class CameraPosition : Java.Lang.Object
    {
        public LatLng Target { get; private set; }
        public double Zoom { get; private set; }

        public class Builder : Java.Lang.Object
        {
            readonly CameraPosition position = new CameraPosition();
            public Builder Target(LatLng target) { position.Target = target; return this; }
            public Builder Zoom(double zoom) { position.Zoom = zoom; return this; }
            public CameraPosition Build() => position;
        }
    }

    public class CameraUpdate : Java.Lang.Object
    {
        internal Func<CameraPosition, int, int, CameraPosition> Apply;
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewCameraPosition(CameraPosition position) => new CameraUpdate { Apply = (current, w, h) => position };

        /// <summary>Centres the bounds and picks the largest zoom at which they fit the view less the padding.</summary>
        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int padding) => new CameraUpdate {
            Apply = (current, w, h) => {
                double lonSpan = Math.Max(bounds.NorthEast.Longitude - bounds.SouthWest.Longitude, 1e-9);
                double latSpan = Math.Max(MercatorY(bounds.NorthEast.Latitude) - MercatorY(bounds.SouthWest.Latitude), 1e-9);
                double zoomX = Math.Log(Math.Max(w - 2 * padding, 1) * 360.0 / (256 * lonSpan), 2);
                double zoomY = Math.Log(Math.Max(h - 2 * padding, 1) * 2 * Math.PI / (256 * latSpan), 2);
                return new CameraPosition.Builder().Target(bounds.Center).Zoom(Math.Max(0, Math.Min(22, Math.Min(zoomX, zoomY)))).Build();
            }
        };

        static double MercatorY(double lat) => Math.Log(Math.Tan(Math.PI / 4 + lat * Math.PI / 360));
    }
}

namespace Mapbox.Annotations
{
    public class Icon : Java.Lang.Object
    {
        internal Icon(string id, Bitmap bitmap) { Id = id; Bitmap = bitmap; }
        public string Id { get; }
        public Bitmap Bitmap { get; }
    }

    public class IconFactory : Java.Lang.Object
    {
        static IconFactory instance;
        int next;
        readonly Context context;
        IconFactory(Context context) { this.context = context; }
        public static IconFactory GetInstance(Context context) => instance ?? (instance = new IconFactory(context));
        public Icon FromBitmap(Bitmap bitmap) => new Icon("icon" + (++next), bitmap);
        public Icon FromResource(int resourceId) => FromBitmap(BitmapFactory.DecodeResource(context?.Resources, resourceId));
        /// <summary>
        /// The icon here carries a null bitmap, while the Mapbox default marker icon holds the
        /// standard marker image.
        /// </summary>
        public Icon DefaultMarker() => new Icon("default_marker", null);
    }

    public class MarkerOptions : Java.Lang.Object
    {
        public LatLng Position { get; private set; }
        public string Title { get; private set; }
        public string Snippet { get; private set; }
        public Icon Icon { get; private set; }
        /// <summary>The marker made from these options the last time they were added to a map.</summary>
        public Marker Marker { get; internal set; }
        public MarkerOptions SetPosition(LatLng position) { Position = position; return this; }
        public MarkerOptions SetTitle(string title) { Title = title; return this; }
        public MarkerOptions SetSnippet(string snippet) { Snippet = snippet; return this; }
        public MarkerOptions SetIcon(Icon icon) { Icon = icon; return this; }
    }

    public class Marker : Java.Lang.Object
    {
        public LatLng Position { get; set; }
        public string Title { get; set; }
        public string Snippet { get; set; }
        public Icon Icon { get; set; }
        public bool InfoWindowShown { get; internal set; }
        public void SetIcon(Icon icon) => Icon = icon;
        public void ShowInfoWindow() => InfoWindowShown = true;
        public void HideInfoWindow() => InfoWindowShown = false;
    }

    public class PolylineOptions : Java.Lang.Object
    {
        public List<LatLng> Points { get; } = new List<LatLng>();
        public Color Color { get; private set; } = Color.Black;
        public float Width { get; private set; } = 1;
        public PolylineOptions Add(LatLng point) { Points.Add(point); return this; }
        public PolylineOptions SetColor(Color color) { Color = color; return this; }
        public PolylineOptions SetColor(int color) { Color = new Color(color); return this; }
        public PolylineOptions SetWidth(float width) { Width = width; return this; }
    }

    public class Polyline : Java.Lang.Object
    {
        public List<LatLng> Points { get; internal set; }
        public Color Color { get; internal set; }
        public float Width { get; internal set; }
    }
}

namespace Mapbox.Maps
{
    public class MapView : View
    {
        readonly MapboxMap map;
        public MapView(Context context) : base(context) { map = new MapboxMap(this); }
        public MapView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { map = new MapboxMap(this); }
        public string StyleUrl { get; set; }
        public string AccessToken { get; set; }
        public bool Resumed { get; private set; }
        public MapboxMap Map => map;
        public Task<MapboxMap> GetMapAsync() => Task.FromResult(map);
        /// <summary>
        /// OnCreate, OnLowMemory and OnSaveInstanceState do nothing here, and the other lifecycle
        /// calls only set Resumed.
        /// </summary>
        public void OnCreate(Android.OS.Bundle savedInstanceState) { }
        public void OnResume() => Resumed = true;
        public void OnPause() => Resumed = false;
        public void OnDestroy() => Resumed = false;
        public void OnLowMemory() { }
        public void OnSaveInstanceState(Android.OS.Bundle outState) { }
        public override string Describe()
        {
            var c = map.CameraPosition;
            var lines = new List<string> { base.Describe() + " camera " + c.Target + " zoom " + c.Zoom.ToString("0.#", CultureInfo.InvariantCulture) + ", " + map.Markers.Count + " markers, " + map.Polylines.Count + " polylines" };
            lines.AddRange(map.Markers.Select((m, i) => "  marker " + i + ": " + m.Title + (string.IsNullOrEmpty(m.Snippet) ? "" : " (" + m.Snippet + ")") + " @" + m.Position + (m.Icon != null ? " icon " + m.Icon.Id : "")
                + (m.InfoWindowShown ? "\n    info window \"" + m.Title + "\"" + (string.IsNullOrEmpty(m.Snippet) ? "" : " \"" + m.Snippet + "\"") : "")));
            lines.AddRange(map.Polylines.Select((p, i) => "  polyline " + i + ": " + string.Join(" ", p.Points) + " colour #" + p.Color.ToArgb().ToString("X8") + " width " + p.Width));
            return string.Join("\n", lines);
        }
    }

    public class MapboxMap : Java.Lang.Object
    {
        readonly MapView view;
        readonly List<Marker> markers = new List<Marker>();
        readonly List<Polyline> polylines = new List<Polyline>();
        internal MapboxMap(MapView view) { this.view = view; }

        public CameraPosition CameraPosition { get; private set; } = new CameraPosition.Builder().Target(new LatLng(0, 0)).Zoom(0).Build();
        public bool MyLocationEnabled { get; set; }
        public List<Marker> Markers => markers.ToList();
        public List<Polyline> Polylines => polylines.ToList();

        public event EventHandler<MarkerClickEventArgs> MarkerClick;
        public event EventHandler<InfoWindowClickEventArgs> InfoWindowClick;
        public event EventHandler<MapClickEventArgs> MapClick;
        public event EventHandler<CameraChangeEventArgs> CameraChange;

        public Marker AddMarker(MarkerOptions options)
        {
            var marker = new Marker { Position = options.Position, Title = options.Title, Snippet = options.Snippet, Icon = options.Icon };
            options.Marker = marker;
            markers.Add(marker);
            Changed();
            return marker;
        }
        public void RemoveMarker(Marker marker) { if (marker != null && markers.Remove(marker)) Changed(); }
        public Polyline AddPolyline(PolylineOptions options)
        {
            var line = new Polyline { Points = options.Points.ToList(), Color = options.Color, Width = options.Width };
            polylines.Add(line);
            Changed();
            return line;
        }
        public void RemovePolyline(Polyline polyline) { if (polylines.Remove(polyline)) Changed(); }

        public void MoveCamera(CameraUpdate update) => AnimateCamera(update, 0);
        public void AnimateCamera(CameraUpdate update) => AnimateCamera(update, 300);
        /// <summary>
        /// The update is applied at once and durationMs is ignored, unlike Mapbox, which animates
        /// over that time; a view under 400 pixels high is fitted as if it were 1500 high, so a
        /// bounds fit in a 1000 by 300 view uses 1000 by 1500.
        /// </summary>
        public void AnimateCamera(CameraUpdate update, int durationMs)
        {
            CameraPosition = update.Apply(CameraPosition, view.Width, view.Height < 400 ? 1500 : view.Height);
            CameraChange?.Invoke(this, new CameraChangeEventArgs(CameraPosition));
            Changed();
        }

        /// <summary>What a tap on the marker does: the marker listener, else the marker's info window, the only one open.</summary>
        public void ClickMarker(Marker marker)
        {
            var args = new MarkerClickEventArgs(marker);
            MarkerClick?.Invoke(this, args);
            if (!args.Handled) { markers.ForEach(m => m.HideInfoWindow()); marker.ShowInfoWindow(); }
            Changed();
        }
        public void ClickInfoWindow(Marker marker) { InfoWindowClick?.Invoke(this, new InfoWindowClickEventArgs(marker)); Changed(); }
        public void ClickMap(LatLng point) { MapClick?.Invoke(this, new MapClickEventArgs(point)); Changed(); }

        static void Changed() => Android.App.ActivityStack.Changed();

        public class MarkerClickEventArgs : EventArgs
        {
            public MarkerClickEventArgs(Marker marker) { Marker = marker; }
            public Marker Marker { get; }
            public bool Handled { get; set; }
        }
        public class InfoWindowClickEventArgs : EventArgs
        {
            public InfoWindowClickEventArgs(Marker marker) { Marker = marker; }
            public Marker Marker { get; }
            public bool Handled { get; set; }
        }
        public class MapClickEventArgs : EventArgs
        {
            public MapClickEventArgs(LatLng point) { Point = point; }
            public LatLng Point { get; }
        }
        public class CameraChangeEventArgs : EventArgs
        {
            public CameraChangeEventArgs(CameraPosition position) { CameraPosition = position; }
            public CameraPosition CameraPosition { get; }
        }
    }
}

namespace Mapbox.Offline
{
    public class OfflineTilePyramidRegionDefinition : Java.Lang.Object
    {
        public OfflineTilePyramidRegionDefinition(string styleUrl, LatLngBounds bounds, double minZoom, double maxZoom, float pixelRatio)
        { StyleUrl = styleUrl; Bounds = bounds; MinZoom = minZoom; MaxZoom = maxZoom; PixelRatio = pixelRatio; }
        public string StyleUrl { get; }
        public LatLngBounds Bounds { get; }
        public double MinZoom { get; }
        public double MaxZoom { get; }
        public float PixelRatio { get; }

        /// <summary>Number of map tiles covering the bounds over the zoom range.</summary>
        public long TileCount
        {
            get
            {
                long count = 0;
                // Counts tiles at every whole zoom from the floor of MinZoom to the ceiling of
                // MaxZoom, so 10.5 to 12 covers zooms 10, 11 and 12; the Mapbox required count
                // also includes style, sprite and glyph resources, which are not counted here.
                for (int z = (int)Math.Floor(MinZoom); z <= (int)Math.Ceiling(MaxZoom); z++)
                {
                    long x = Tile(Bounds.NorthEast.Longitude + 180, z) - Tile(Bounds.SouthWest.Longitude + 180, z) + 1;
                    long y = TileY(Bounds.SouthWest.Latitude, z) - TileY(Bounds.NorthEast.Latitude, z) + 1;
                    count += x * y;
                }
                return count;
            }
        }
        static long Tile(double lon360, int z) => (long)Math.Floor(lon360 / 360 * (1 << z));
        static long TileY(double lat, int z) => (long)Math.Floor((1 - Math.Log(Math.Tan(lat * Math.PI / 180) + 1 / Math.Cos(lat * Math.PI / 180)) / Math.PI) / 2 * (1 << z));
    }

    public class OfflineRegionStatus : Java.Lang.Object
    {
        public long CompletedResourceCount { get; internal set; }
        public long RequiredResourceCount { get; internal set; }
        public bool IsRequiredResourceCountPrecise { get; internal set; }
        public bool IsComplete => CompletedResourceCount >= RequiredResourceCount;
    }

    public class OfflineRegionError : Java.Lang.Object
    {
        public OfflineRegionError(string reason, string message) { Reason = reason; Message = message; }
        public string Reason { get; }
        public string Message { get; }
        public override string ToString() => Reason + ": " + Message;
    }

    public class OfflineRegion : Java.Lang.Object
    {
        public const int StateInactive = 0;
        public const int StateActive = 1;
        public const long TileCountLimit = 6000;

        public interface IOfflineRegionObserver
        {
            void OnStatusChanged(OfflineRegionStatus status);
            void OnError(OfflineRegionError error);
            void MapboxTileCountLimitExceeded(long limit);
        }

        IOfflineRegionObserver observer;
        internal OfflineRegion(OfflineTilePyramidRegionDefinition definition, byte[] metadata) { Definition = definition; Metadata = metadata; }
        public OfflineTilePyramidRegionDefinition Definition { get; }
        public byte[] Metadata { get; }
        public void SetObserver(IOfflineRegionObserver observer) => this.observer = observer;

        /// <summary>Going active "downloads" the tiles: progress is posted on the main looper in quarters.</summary>
        public void SetDownloadState(int state)
        {
            // Only activation does anything: going inactive does not pause, and with no observer
            // set at that moment nothing is reported later.
            if (state != StateActive || observer == null) return;
            long required = Definition.TileCount;
            if (required > TileCountLimit) { Android.OS.Looper.MainLooper.Post(() => observer.MapboxTileCountLimitExceeded(TileCountLimit)); return; }
            // Four statuses are posted with completed counts of required*quarter/4, so 10 tiles
            // report 2, 5, 7 and 10; no tiles are fetched and no error is ever reported.
            for (int quarter = 1; quarter <= 4; quarter++)
            {
                var status = new OfflineRegionStatus { RequiredResourceCount = required, CompletedResourceCount = required * quarter / 4, IsRequiredResourceCountPrecise = true };
                Android.OS.Looper.MainLooper.Post(() => observer.OnStatusChanged(status));
            }
        }
    }

    public class OfflineManager : Java.Lang.Object
    {
        static OfflineManager instance;
        public static OfflineManager GetInstance(Context context) => instance ?? (instance = new OfflineManager());

        public interface ICreateOfflineRegionCallback
        {
            void OnCreate(OfflineRegion region);
            void OnError(string error);
        }

        /// <summary>
        /// The callback runs synchronously before this returns and regions are not kept anywhere,
        /// whereas Mapbox creates them asynchronously in its offline database.
        /// </summary>
        public void CreateOfflineRegion(OfflineTilePyramidRegionDefinition definition, byte[] metadata, ICreateOfflineRegionCallback callback)
            => callback.OnCreate(new OfflineRegion(definition, metadata));
    }
}

// Namespaces of the SDK's Java bindings that some files import without using a type from them.
namespace Com.Mapbox.Mapboxsdk.Maps { internal class NamespaceMarker { } }
namespace Com.Mapbox.Mapboxsdk.Annotations { internal class NamespaceMarker { } }
namespace Com.Mapbox.Services.Commons.Geojson { internal class NamespaceMarker { } }
