/*
 * Shows the app's Mapbox map with routes, tracks, points of interest, and optional lift and toilet
 * markers, plus a bottom sheet with details for a tapped point of interest. OnCreateView loads the
 * project for the current language from Realm, wires the views, and awaits the map; once the map
 * is ready, GetAPIData draws the initial overlays through CheckRoute and CheckPOI. Most redraws go
 * through ClearMap, which empties the map and then puts back the lift and toilet markers whose
 * toggles are on. The per-category flags (ShowX, XOnMap, drawX, clearX) are shared by the button
 * handlers, ClearMap and the camera-change handler, and they decide when cached marker lists are
 * added or removed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Locations;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Grantland.Widget;
using Mapbox.Annotations;
using Mapbox.Camera;
using Mapbox.Geometry;
using Mapbox.Maps;
using Plugin.Connectivity;
using Plugin.CurrentActivity;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Plugin.Settings;
using Realms;
using Square.Picasso;
using Android.App;
using System.ComponentModel;
using Clans.Fab;
using Acr.UserDialogs;
using cyteTia.Droid;
using FloatingActionButton = Clans.Fab.FloatingActionButton;


namespace cyteTia.Fragments {
    using Icon = Mapbox.Annotations.Icon;
	/// <summary>
	/// Fragment hosting the map; it also acts as the click listener for the floating menu's main
	/// button.
	/// </summary>
	public class MapFragment : Android.Support.V4.App.Fragment, View.IOnClickListener {

        /// <summary>
        /// Set only when GetMapAsync completes in GetMap; handlers that use it assume that has
        /// happened.
        /// </summary>
        private MapboxMap map;
        private MapView mapView;
        private StopLocation stop;
        /// <summary>
        /// Rebuilt for every leg in DrawTrip, so it holds only the last segment drawn.
        /// </summary>
        private PolylineOptions tripLines;
        /// <summary>
        /// Rebuilt for every route segment in both CheckRoute overloads; each segment is its own
        /// two-point polyline.
        /// </summary>
        private PolylineOptions blueLines;
        private BottomSheetBehavior bottomSheetBehavior;
        private AutofitTextView dragLabelTitle;
        private View view;
        private LinearLayout sheet;
        /// <summary>
        /// POI id as a string, set by CreateSheet and sent to DetailActivity when the sheet is
        /// tapped.
        /// </summary>
        private string currentID;
        private ImageView imageView;
        private LatLng startLocation;
        private Marker currentMarker;
        private CustomButton liftButton;
        /// <summary>
        /// Built once on the first lift toggle and reused afterwards, so lift statuses stay as they
        /// were at first build.
        /// </summary>
        private List<MarkerOptions> liftList;
        /// <summary>
        /// Built once on the first toilet toggle and reused afterwards.
        /// </summary>
        private List<MarkerOptions> toiletList;
        private FloatingActionMenu menuRed;
        public ImageButton menuClear;
        private FloatingActionButton currentPosistionFab;
        private FloatingActionButton liftFab;
        private FloatingActionButton toiletFab;
        private AlertDialog dlgAlert;
        /// <summary>
        /// Checked positions from the category dialog, keyed by index into list; null or empty
        /// means no filter, so every POI is shown.
        /// </summary>
        public SparseBooleanArray SparseArray;
        /// <summary>
        /// Categories shown in the filter dialog; SparseArray keys index into this list, so both
        /// must come from the same dialog build.
        /// </summary>
        private List<Category> list;
        private ListView listView;
        private Marker activMarker;
        private Icon oldIcon;
        private Realm realm;
        private EventHandler realmChanged;
        private Project data;
        /// <summary>
        /// True when lift markers may be on the map and should be removed once the camera zooms out
        /// below the threshold.
        /// </summary>
        private bool clearLift;
        /// <summary>
        /// True after a zoom-out, meaning lift markers must be added again once the camera zooms
        /// back in.
        /// </summary>
        private bool drawLift;
        /// <summary>
        /// Tracks whether the cached lift markers are currently added, so they are never added
        /// twice.
        /// </summary>
        private bool liftsOnMap;
        /// <summary>
        /// User toggle for lifts; ClearMap reads it to decide whether to put lift markers back.
        /// </summary>
        public bool ShowLift;
        /// <summary>
        /// Same role as clearLift, for toilets.
        /// </summary>
        private bool clearToilet;
        private bool drawToilet;
        private bool toiletOnMap;
        /// <summary>
        /// User toggle for toilets; ClearMap reads it to decide whether to put toilet markers back.
        /// </summary>
        public bool ShowToilet;

        //data
        public static bool IsReadingXML { get; set; }
        /// <summary>
        /// Static list shared across the app.
        /// </summary>
        public static List<Item> ItemList { get; set; }

        /// <summary>
        /// The order matters: views must be found in SetupView before GetMap's handlers and
        /// CheckRoute use them, and the project must be loaded because SetupView's later steps and
        /// GetAPIData read data.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            base.OnCreateView(inflater, container, savedInstanceState);
            // Inflated without a parent; the fragment manager attaches the returned view.
            view = inflater.Inflate(Resource.Layout.TabMap, null);
            HasOptionsMenu = true;
            // Fire-and-forget: the style check may finish after SetupView has already read the
            // style URL.
            CheckMap();

            realm = Manager.GetRealm(Settings.Language);
            // The handler is kept in a field so OnDestroyView can detach the same delegate.
            realm.RealmChanged += realmChanged = (sender, e) => {
                if(Settings.ReloadData) {
                }
            };
            // First throws if no project matches the current language, so a project for
            // GlobalSettings.Lang must exist in the Realm.
            data = realm.All<Project>().Where(d => d.Language == GlobalSettings.Lang).First();
            SetupView();
            GetMap();
            CheckForUpdates();

            try {
                // MapView needs its host lifecycle forwarded, beginning with OnCreate; a failure
                // is only logged.
                mapView.OnCreate(savedInstanceState);
            } catch(Exception e) {
                Console.WriteLine(e.Message);
            }
            return view;
        }

        /// <summary>
        /// Alerts the user when the server's update timestamp differs from the stored
        /// Settings.LastUpdate; it does not download anything, and any failure, including an empty
        /// project list, is swallowed.
        /// </summary>
        private async void CheckForUpdates() {
            try {
                ApiController apiController = new ApiController();
                var projectInfo = await apiController.GetProjectInfos("cytetia");
                var lastUpdate = projectInfo.Projects.FirstOrDefault().UpdatedAt;
                if(Settings.LastUpdate != lastUpdate) {
                    UserDialogs.Instance.Alert(ContentHelper.GetString("update_message"), ContentHelper.GetString("update_title"), ContentHelper.GetString("gps_alert_positive"));
                }
            } catch(Exception ex) {

            }
        }

        /// <summary>
        /// Asks the API whether the configured Mapbox style is usable; if not, it switches the
        /// global style URL to the Mapbox streets style.
        /// </summary>
        private async void CheckMap() {
            ApiController apiController = new ApiController();
            bool reponse = await apiController.CheckMapboxStyle("");
            if(!reponse) {
                GlobalSettings.MapboxStyleUrl = "mapbox://styles/mapbox/streets-v10";
            }
        }

        /// <summary>
        /// Finds and configures the floating menu, its three actions, the clear button, the bottom
        /// sheet and the map view; it must run before GetMap's handlers touch these fields.
        /// </summary>
        private void SetupView() {
            sheet = view.FindViewById<LinearLayout>(Resource.Id.sheet);
            menuRed = view.FindViewById<FloatingActionMenu>(Resource.Id.menu_red);
            // The fragment's OnClick toggles the menu when its main button is pressed.
            menuRed.SetOnMenuButtonClickListener(this);
            menuRed.SetClosedOnTouchOutside(true);
            menuClear = view.FindViewById<ImageButton>(Resource.Id.menu_item_clear);
            menuClear.TextAlignment = TextAlignment.Center;
            menuClear.SetPadding(10, 16, 10, 16);
            menuClear.Visibility = ViewStates.Invisible;
            // Clearing the selected route sets the id to 0, which still passes CheckRoute's
            // greater-than -1 gate, so every route is drawn again without moving the camera.
            menuClear.Click += (sender, e) => {
                menuClear.Visibility = ViewStates.Invisible;
                Settings.SelectedRouteId = 0;
                CheckRoute(true);
            };

            currentPosistionFab = view.FindViewById<FloatingActionButton>(Resource.Id.fab1);
            currentPosistionFab.LabelText = GetString(Resource.String.label_current);
            currentPosistionFab.Click += (CurrentPosistionFab_Click);

            toiletFab = view.FindViewById<FloatingActionButton>(Resource.Id.fab2);
            toiletFab.LabelText = GetString(Resource.String.label_toilets);
            toiletFab.Click += (ToiletFab_Click);

            liftFab = view.FindViewById<FloatingActionButton>(Resource.Id.fab3);
            liftFab.LabelText = GetString(Resource.String.label_lifts);
            liftFab.Click += (LiftFab_Click);

            // The sheet peeks at 160 pixels, can be hidden, and starts hidden until a POI with an
            // image is opened.
            bottomSheetBehavior = BottomSheetBehavior.From(sheet);
            bottomSheetBehavior.PeekHeight = 160;
            bottomSheetBehavior.Hideable = true;
            bottomSheetBehavior.SetBottomSheetCallback(new MyBottomSheetCallBack());
            bottomSheetBehavior.State = BottomSheetBehavior.StateHidden;

            sheet.Click += Sheet_Click;
            imageView = view.FindViewById<ImageView>(Resource.Id.imageViewHeader);
            dragLabelTitle = view.FindViewById<AutofitTextView>(Resource.Id.dragLabelTitle);
            dragLabelTitle.SetPadding(0, 0, 40, 0);

            mapView = view.FindViewById<MapView>(Resource.Id.mapview);
            // Reads GlobalSettings.MapboxStyleUrl at this moment; later changes are not applied to
            // this map view.
            mapView.StyleUrl = GlobalSettings.MapboxStyleUrl;
        }

        /// <summary>
        /// Fills the bottom sheet for the POI whose name matches and returns true only if that POI
        /// has an images component with at least one image. The result is read after RunOnUiThread;
        /// when the caller is already on the UI thread, as the marker-click handler and CheckPOI's
        /// lambda are, the action runs inline, so open is set before return.
        /// </summary>
        private bool CreateSheet(string name) {
            bool open = false;
            CrossCurrentActivity.Current.Activity.RunOnUiThread(() => {
                string url = "";
                if(!string.IsNullOrEmpty(name)) {
                    try {
                        realm = Manager.GetRealm(Settings.Language);
                        data = realm.All<Project>().Where(d => d.Language == GlobalSettings.Lang).First();
                        var currentPois = new Pois();
                        var pois = data.Pois;
                        // The loop does not stop at a match, so with duplicate names the last
                        // matching POI wins; with no match the default new Pois is used.
                        foreach(var item in pois) {
                            if(item.Name == name) {
                                currentPois = item;
                            }
                        }

                        currentID = currentPois.Id.ToString();
                        // Every images component is scanned, so the last one with images sets the
                        // URL, taken from its first image.
                        foreach(var item in currentPois.ContentNodes) {
                            foreach(var component in item.ContentNode.Components) {
                                if(component.Type == "images") {
                                    if(component.Attributes.Images != null && component.Attributes.Images.Count() > 0) {
                                        url = GlobalSettings.BrateVelUrl + component.Attributes.Images.First().Url;
                                        open = true;
                                    }
                                }
                            }
                        }

                        ContextWrapper cw = new ContextWrapper(CrossCurrentActivity.Current.Activity);

                        // The header loads a locally cached PNG from the app's private imgDir,
                        // named by FileHelper from the image URL, not the URL itself.
                        var imageName = FileHelper.GetImageFilename(url);
                        var dir = cw.GetDir("imgDir", FileCreationMode.Private);
                        var file = new Java.IO.File(dir, imageName + ".png");
                        Picasso.With(CrossCurrentActivity.Current.Activity).Load(file).Into(imageView);
                    } catch(Exception ex) {
                        Console.WriteLine(ex.Message);
                    }
                }
                try {
                    // The title is set even when the name is empty or the POI lookup threw.
                    dragLabelTitle.SetPadding(20, 0, 20, 0);
                    dragLabelTitle.Text = name;  
                } catch(Exception ex) {

                }
            });

            return open;
        }

        /// <summary>
        /// Toggles lift markers. Turning them off clears ShowLift before the redraw, so ClearMap,
        /// which CheckRoute calls, does not put them back; the active route id picks between the
        /// single-route redraw and the full redraw. Turning them on builds the cached marker list
        /// once and adds it if it is not already shown. It does nothing when no lift data is
        /// loaded, and it always closes the menu.
        /// </summary>
        private void LiftFab_Click(object sender, EventArgs e) {
            if(ShowLift) {
                if(liftList != null) {
                    ShowLift = false;
                    if(Settings.SelectedRouteId > 0) {
                        var routes = realm.All<Route>().ToList();
                        // First throws if the stored route id is not in the Realm.
                        var route = routes.Where(d => d.Id == Settings.SelectedRouteId).First();
                        CheckRoute(route);
                    } else {
                        CheckRoute(true);
                    }
                    liftsOnMap = false;
                }
                ShowLift = false;
            } else {
                if(Settings.Lifts != null) {
                    if(liftList == null) {
                        liftList = new List<MarkerOptions>();
                        IconFactory iconFactory = IconFactory.GetInstance(CrossCurrentActivity.Current.Activity);
                        Bitmap _bitmap = BitmapFactory.DecodeResource(Resources, Resource.Drawable.liftsIcon);
                        DisplayMetrics metrics = new DisplayMetrics();
                        CrossCurrentActivity.Current.Activity.WindowManager.DefaultDisplay.GetMetrics(metrics);
                        // The icon is a square scaled to the screen width divided by IconFactor
                        // with integer division; for example, 1080 pixels with a factor of 12
                        // gives 90 by 90.
                        var _bitmap_bigger = Bitmap.CreateScaledBitmap(_bitmap, metrics.WidthPixels / GlobalSettings.IconFactor, metrics.WidthPixels / GlobalSettings.IconFactor, true);
                        var normalIcon = iconFactory.FromBitmap(_bitmap_bigger);
                        _bitmap = BitmapFactory.DecodeResource(Resources, Resource.Drawable.liftsIconBroken);
                        _bitmap_bigger = Bitmap.CreateScaledBitmap(_bitmap, metrics.WidthPixels / GlobalSettings.IconFactor, metrics.WidthPixels / GlobalSettings.IconFactor, true);
                        var brokenIcon = iconFactory.FromBitmap(_bitmap_bigger);

                        List<Lift> lifts = Settings.Lifts.LiftList.ToList();
                        foreach(var item in lifts) {
                            // Every lift starts as working; any feed item whose lift id matches
                            // marks it broken and puts the feed description in front of the place
                            // text shown as the snippet.
                            item.Status = LiftStatus.Working;

                            foreach(var feed in Settings.Channel.Item) {
                                if(feed.Aufzugsid == item.LiftID) {
                                    item.Status = LiftStatus.Broken;
                                    item.Place = feed.Description + "\n" + item.Place;
                                }
                            }

                            MarkerOptions point = new MarkerOptions();
                            point.SetTitle(item.Name);
                            point.SetSnippet(item.Place);
                            // Coordinates are stored as strings and parsed with the invariant
                            // culture, so a dot decimal separator is expected whatever the device
                            // locale.
                            point.SetPosition(new LatLng(Double.Parse(item.Latitude, CultureInfo.InvariantCulture), Double.Parse(item.Longitude, CultureInfo.InvariantCulture)));
                            if(item.Status != LiftStatus.Broken) {
                                point.SetIcon(normalIcon);
                            } else {
                                point.SetIcon(brokenIcon);
                            }
                            liftList.Add(point);
                        }
                        if(!liftsOnMap) {
                            foreach(var item in liftList) {
                                map.AddMarker(item);
                            }
                            liftsOnMap = true;
                        }
                        // Cleared so a later camera move above the zoom threshold does not try to
                        // redraw markers just added.
                        drawLift = false;
                    } else {
                        if(!liftsOnMap) {
                            foreach(var item in liftList) {
                                map.AddMarker(item);
                            }
                        }
                        liftsOnMap = true;
                    }
                    ShowLift = true;
                }
            }
            menuRed.Toggle(true);
        }

        /// <summary>
        /// Same toggle logic as LiftFab_Click, but with a single icon. Enabling also sets
        /// clearToilet, so the next zoom-out below the threshold removes the markers.
        /// </summary>
        private void ToiletFab_Click(object sender, EventArgs e) {
            if(ShowToilet) {
                if(toiletList != null) {
                    ShowToilet = false;
                    if(Settings.SelectedRouteId > 0) {
                        var routes = realm.All<Route>().ToList();
                        var route = routes.Where(d => d.Id == Settings.SelectedRouteId).First();
                        CheckRoute(route);
                    } else {
                        CheckRoute(true);
                    }
                    toiletOnMap = false;
                }
                ShowToilet = false;
            } else {
                if(Settings.Toilets != null) {
                    if(toiletList == null) {
                        toiletList = new List<MarkerOptions>();
                        IconFactory iconFactory = IconFactory.GetInstance(CrossCurrentActivity.Current.Activity);
                        Bitmap _bitmap = BitmapFactory.DecodeResource(Resources, Resource.Drawable.toiletIcon);
                        DisplayMetrics metrics = new DisplayMetrics();
                        CrossCurrentActivity.Current.Activity.WindowManager.DefaultDisplay.GetMetrics(metrics);
                        var _bitmap_bigger = Bitmap.CreateScaledBitmap(_bitmap, metrics.WidthPixels / GlobalSettings.IconFactor, metrics.WidthPixels / GlobalSettings.IconFactor, true);
                        var icon = iconFactory.FromBitmap(_bitmap_bigger);

                        List<Toilet> toilets = Settings.Toilets.Items.ToList();
                        foreach(var item in toilets) {
                            MarkerOptions point = new MarkerOptions();
                            if(!string.IsNullOrEmpty(item.StreetNr)) {
                                // The title is the street, with the street number appended after a
                                // space when present.
                                point.SetTitle(item.Street + " " + item.StreetNr);
                            } else {
                                point.SetTitle(item.Street);
                            }
                            point.SetPosition(new LatLng(Double.Parse(item.Latitude, CultureInfo.InvariantCulture), Double.Parse(item.Longitude, CultureInfo.InvariantCulture)));
                            point.SetIcon(icon);
                            toiletList.Add(point);
                        }
                        if(!toiletOnMap) {
                            foreach(var item in toiletList) {
                                map.AddMarker(item);
                            }
                        }
                        toiletOnMap = true;
                        drawToilet = false;
                    } else {
                        if(!toiletOnMap) {
                            foreach(var item in toiletList) {
                                map.AddMarker(item);
                            }
                        }
                        toiletOnMap = true;
                    }
                    ShowToilet = true;
                    clearToilet = true;
                }
            }
            menuRed.Toggle(true);
        }

        /// <summary>
        /// Hides lift and toilet markers when the zoom drops below 11.1 and brings them back when
        /// it rises again, if their toggle is on. For example, zooming from 12 to 10 sets drawLift
        /// and, since clearLift was set, removes the lift markers; returning to 12 re-adds them
        /// because drawLift is set and ShowLift is true.
        /// </summary>
        private void Map_CameraChange(object sender, MapboxMap.CameraChangeEventArgs e) {
            if(e.CameraPosition.Zoom >= 11.1) {
                clearLift = true;
                if(drawLift) {
                    if(ShowLift) {
                        if(liftList != null) {
                            if(!liftsOnMap) {
                                foreach(var item in liftList) {
                                    map.AddMarker(item);
                                }
                            }
                            liftsOnMap = true;
                            drawLift = false;
                        }
                    }
                }
                clearToilet = true;
                if(drawToilet) {
                    if(ShowToilet) {
                        if(toiletList != null) {
                            if(!toiletOnMap) {
                                foreach(var item in toiletList) {
                                    map.AddMarker(item);
                                }
                            }
                            toiletOnMap = true;
                            drawToilet = false;
                        }
                    }
                }
            } else {
                drawLift = true;
                if(clearLift) {
                    if(liftList != null) {
                        foreach(var item in liftList) {
                            // Removal uses the Marker that the map attached to each MarkerOptions
                            // when it was added.
                            map.RemoveMarker(item.Marker);
                        }
                        liftsOnMap = false;
                        clearLift = false;
                    }
                }
                drawToilet = true;
                if(clearToilet) {
                    if(toiletList != null) {
                        foreach(var item in toiletList) {
                            map.RemoveMarker(item.Marker);
                        }
                        toiletOnMap = false;
                        clearToilet = false;
                    }
                }
            }
        }

        /// <summary>
        /// Waits for the map, centers it on a fixed starting point at zoom 12 with no animation,
        /// attaches the map event handlers, registers this fragment in Settings, then draws the
        /// initial overlays. The handlers are attached only after map is set, so they can use it
        /// freely.
        /// </summary>
        private async void GetMap() {
            map = await mapView.GetMapAsync();
            CameraPosition position = new CameraPosition.Builder()
                    .Target(new LatLng(52.518063, 13.403930))
                    .Zoom(12)
                    .Build();
            map.AnimateCamera(CameraUpdateFactory.NewCameraPosition(position), 0);
            map.MapClick += (Map_MapClick);
            map.MarkerClick += (Map_MarkerClick);
            map.InfoWindowClick += (Map_InfoWindowClick);
            map.CameraChange += (Map_CameraChange);
            // Publishing the fragment lets other code call public members such as CheckRoute and
            // CheckPOI.
            Settings.MapFragment = this;
            GetAPIData();
            IGeolocator locator = CrossGeolocator.Current;
            // Accuracy is in meters; the position request waits up to 40 seconds and a failure is
            // only logged.
            locator.DesiredAccuracy = 250;
            Position position2 = null;
            try {
                position2 = await locator.GetPositionAsync(System.TimeSpan.FromSeconds(40));
            } catch(Exception ex) {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Draws routes without the clear flag, so the camera moves to each route, then opens any
        /// POI preselected by name; it does nothing when the project has no POI collection.
        /// </summary>
        private void GetAPIData() {
            if(data.Pois != null) {
                CheckRoute(false);
                CheckPOI();
            }
        }

        private async void GetLocation() {
        }

        /// <summary>
        /// Draws a journey leg by leg as straight lines from origin to destination. Walking legs
        /// are blue with a hint naming the destination, journey legs are orange-red with line and
        /// direction, and other types keep the road_low color with no hint. Marker placement by
        /// position: the first of several legs gets an origin marker, middle legs get an origin
        /// marker, and the last leg gets both destination and origin markers. A single-leg trip
        /// takes the last-leg branch, so it gets both markers.
        /// </summary>
        private void DrawTrip(Trip trip) {
            for(int i = 0; i < trip.LegList.Leg.Count; i++) {
                int color = new Android.Graphics.Color(ContextCompat.GetColor(CrossCurrentActivity.Current.Activity, Resource.Color.road_low)).ToArgb();
                var hint = "";
                if(trip.LegList.Leg[i].Type == "WALK") {
                    hint = "Begeben Sie sich zur " + trip.LegList.Leg[i].Destination.Name;
                    color = Android.Graphics.Color.Blue.ToArgb();
                }
                if(trip.LegList.Leg[i].Type == "JNY") {
                    hint = trip.LegList.Leg[i].Name + " Richtung " + trip.LegList.Leg[i].Direction;
                    color = Android.Graphics.Color.OrangeRed.ToArgb();
                }
                if(i == 0 && trip.LegList.Leg.Count > 1) {
                    var marker = new MarkerOptions();
                    marker.SetTitle(trip.LegList.Leg[i].Origin.Name);
                    marker.SetSnippet(hint);
                    marker.SetPosition(new LatLng(trip.LegList.Leg[i].Origin.Lat, trip.LegList.Leg[i].Origin.Lon));
                    map.AddMarker(marker);
                } else if(i == trip.LegList.Leg.Count - 1) {
                    var marker = new MarkerOptions();
                    marker.SetTitle(trip.LegList.Leg[i].Destination.Name);
                    marker.SetPosition(new LatLng(trip.LegList.Leg[i].Destination.Lat, trip.LegList.Leg[i].Destination.Lon));
                    map.AddMarker(marker);

                    var marker2 = new MarkerOptions();
                    marker2.SetTitle(trip.LegList.Leg[i].Origin.Name);
                    marker2.SetSnippet(hint);
                    marker2.SetPosition(new LatLng(trip.LegList.Leg[i].Origin.Lat, trip.LegList.Leg[i].Origin.Lon));
                    map.AddMarker(marker2);
                } else {
                    var marker = new MarkerOptions();
                    marker.SetTitle(trip.LegList.Leg[i].Origin.Name);
                    marker.SetSnippet(hint);
                    marker.SetPosition(new LatLng(trip.LegList.Leg[i].Origin.Lat, trip.LegList.Leg[i].Origin.Lon));
                    map.AddMarker(marker);
                }

                tripLines = new PolylineOptions();
                tripLines.Add(new LatLng(trip.LegList.Leg[i].Origin.Lat, trip.LegList.Leg[i].Origin.Lon));
                tripLines.Add(new LatLng(trip.LegList.Leg[i].Destination.Lat, trip.LegList.Leg[i].Destination.Lon));
                tripLines.SetColor(color);
                tripLines.SetWidth(4);
                map.AddPolyline(tripLines);
            }
        }

        /// <summary>
        /// Removes every polyline and marker, then adds back the cached lift and toilet markers
        /// whose toggles are on. Each step has its own try block, so a failure in one still lets
        /// the others run; the OnMap flags are reset to false so the re-add checks pass.
        /// </summary>
        private void ClearMap() {
            try {
                foreach(var item in map.Polylines) {
                    map.RemovePolyline(item);
                }
            } catch(Exception ex) {
                Console.WriteLine(ex.Message);
            }
            try {
                foreach(var item in map.Markers) {
                    map.RemoveMarker(item);
                }
                toiletOnMap = false;
                liftsOnMap = false;
            } catch(Exception ex) {
                Console.WriteLine(ex.Message);
            }
            try {
                if(!liftsOnMap) {
                    if(ShowLift) {
                        // The flag is set before adding; if liftList is null the loop throws, and
                        // the catch leaves the flag true.
                        liftsOnMap = true;
                        foreach(var item in liftList) {
                            map.AddMarker(item);
                        }
                    }
                }
            } catch(Exception ex) {
                Console.WriteLine(ex.Message);
            }
            try {
                if(!toiletOnMap) {
                    if(ShowToilet) {
                        toiletOnMap = true;
                        foreach(var item in toiletList) {
                            map.AddMarker(item);
                        }
                    }
                }
            } catch(Exception ex) {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Shows a single route: it clears the map, adds start and end markers with the route icon,
        /// draws the route segment by segment, fits the camera to the first and last points, then
        /// adds that route's POIs and tracks. The clear button is made visible so the user can go
        /// back to showing all routes. A null route leaves the map as it is.
        /// </summary>
        public async void CheckRoute(Route route) {
            if(menuClear != null) {
                menuClear.Visibility = ViewStates.Visible;
            }
            // Coords is indexed at 0 and at Count minus 1, so a drawn route needs at least one
            // coordinate.
            if(route != null) {
                ClearMap();
                Icon icon = null;
                try {
                    DisplayMetrics metrics = new DisplayMetrics();
                    CrossCurrentActivity.Current.Activity.WindowManager.DefaultDisplay.GetMetrics(metrics);
                    IconFactory iconFactory = IconFactory.GetInstance(CrossCurrentActivity.Current.Activity);
                    Bitmap _bitmap = BitmapFactory.DecodeResource(Resources, Resource.Drawable.routeIcon);
                    // An icon failure is swallowed and the markers fall back to the default Mapbox
                    // icon.
                    var _bitmap_final = Bitmap.CreateScaledBitmap(_bitmap, metrics.WidthPixels / GlobalSettings.IconFactor, metrics.WidthPixels / GlobalSettings.IconFactor, true);
                    icon = iconFactory.FromBitmap(_bitmap_final);
                } catch(Exception ex) {

                }

                var markerOptions = new MarkerOptions();
                markerOptions.SetTitle(route.Name);
                if(icon != null) {
                    markerOptions.SetIcon(icon);
                }
                markerOptions.SetPosition(new LatLng(route.Coords[0].Latitude, route.Coords[0].Longitude));
                map.AddMarker(markerOptions);

                var markerOptions2 = new MarkerOptions();
                markerOptions2.SetTitle(route.Name);
                if(icon != null) {
                    markerOptions2.SetIcon(icon);
                }
                markerOptions2.SetPosition(new LatLng(route.Coords[route.Coords.Count() - 1].Latitude, route.Coords[route.Coords.Count() - 1].Longitude));
                map.AddMarker(markerOptions2);

                for(int i = 1; i < route.Coords.Count; i++) {
                    blueLines = new PolylineOptions();
                    blueLines.Add(new LatLng(route.Coords[i - 1].Latitude, route.Coords[i - 1].Longitude));
                    blueLines.Add(new LatLng(route.Coords[i].Latitude, route.Coords[i].Longitude));
                    // Route colors are expected without a leading '#', for example "FF8800"
                    // becomes "#FF8800"; ParseColor throws on anything else.
                    blueLines.SetColor(Color.ParseColor("#" + route.Color));
                    blueLines.SetWidth(4);
                    map.AddPolyline(blueLines);
                }

                // The bounds include only the two end points, with 100 pixels of padding and a
                // 3-second animation, so middle parts of a looping route can fall outside the
                // view.
                var builder = new LatLngBounds.Builder().Include(new LatLng(route.Coords[0].Latitude, route.Coords[0].Longitude)).Include(new LatLng(route.Coords[route.Coords.Count() - 1].Latitude, route.Coords[route.Coords.Count() - 1].Longitude)).Build();
                map.AnimateCamera(CameraUpdateFactory.NewLatLngBounds(builder, 100), 3000);

                List<Pois> poiList = new List<Pois>();
                // POIs are matched by id and de-duplicated, so a POI listed twice on a route gets
                // one marker.
                foreach(var poiId in route.PoiIds) {
                    foreach(var poi in data.Pois) {
                        if(poiId.Id == poi.Id) {
                            if(!poiList.Contains(poi)) {
                                poiList.Add(poi);
                            }
                        }
                    }
                }

                foreach(var item in poiList) {
                    var marker = new MarkerOptions();
                    marker.SetTitle(item.Name);
                    marker.SetPosition(new LatLng(item.Latitude, item.Longitude));
                    if(Settings.Icons == null || Settings.Icons.Count == 0) {
                        // Category icons are created lazily on first need; after that, a POI whose
                        // category has no icon keeps the default marker.
                        await FileHelper.CreateIcons();
                    }
                    if(Settings.Icons.ContainsKey(item.CategoryId)) {
                        marker.SetIcon(Settings.Icons[item.CategoryId]);
                    }
                    map.AddMarker(marker);
                }

                List<Track> trackList = new List<Track>();
                //all tracks from Route
                foreach(var trackId in route.TrackIds) {
                    foreach(var track in data.Tracks) {
                        if(trackId.trackId == track.Id) {
                            if(!trackList.Contains(track)) {
                                trackList.Add(track);
                            }
                        }
                    }
                }
                // Tracks are matched by id like POIs; their color has any '#' stripped first, so
                // both "#00AA00" and "00AA00" parse.
                if(trackList != null) {
                    foreach(var track in trackList) {
                        for(int i = 1; i < track.Coords.Count(); i++) {
                            var polylineOptions = new PolylineOptions();
                            polylineOptions.Add(new LatLng(track.Coords[i - 1].Latitude, track.Coords[i - 1].Longitude));
                            polylineOptions.Add(new LatLng(track.Coords[i].Latitude, track.Coords[i].Longitude));
                            polylineOptions.SetColor(Color.ParseColor("#" + track.Color.Replace("#", "")));
                            polylineOptions.SetWidth(3);
                            map.AddPolyline(polylineOptions);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Redraws all routes, filtered POIs and all tracks. With reset false the camera animates
        /// to each route's end points in turn; with reset true the camera stays where it is. The
        /// project is reloaded from Realm first so newer data is used. It does nothing unless the
        /// selected route id is above -1.
        /// </summary>
        public async void CheckRoute(bool reset) {
            if(Settings.SelectedRouteId > -1) {
                realm = Manager.GetRealm(Settings.Language);
                data = realm.All<Project>().Where(d => d.Language == GlobalSettings.Lang).First();
                if(data.Routes != null) {
                    // ClearMap runs before any await, so lift and toilet markers are restored
                    // synchronously before this method yields.
                    ClearMap();
                    Icon icon = null;
                    try {
                        DisplayMetrics metrics = new DisplayMetrics();
                        CrossCurrentActivity.Current.Activity.WindowManager.DefaultDisplay.GetMetrics(metrics);
                        IconFactory iconFactory = IconFactory.GetInstance(CrossCurrentActivity.Current.Activity);
                        Bitmap _bitmap = BitmapFactory.DecodeResource(Resources, Resource.Drawable.routeIcon);
                        var _bitmap_final = Bitmap.CreateScaledBitmap(_bitmap, metrics.WidthPixels / GlobalSettings.IconFactor, metrics.WidthPixels / GlobalSettings.IconFactor, true);
                        icon = iconFactory.FromBitmap(_bitmap_final);
                    } catch(Exception ex) {

                    }

                    foreach(var route in data.Routes) {
                        var markerOptions = new MarkerOptions();
                        markerOptions.SetTitle(route.Name);
                        var markerOptions2 = new MarkerOptions();
                        markerOptions2.SetTitle(route.Name);
                        if(icon != null) {
                            markerOptions.SetIcon(icon);
                            markerOptions2.SetIcon(icon);
                        }

                        markerOptions.SetPosition(new LatLng(route.Coords[0].Latitude, route.Coords[0].Longitude));
                        map.AddMarker(markerOptions);

                        markerOptions2.SetPosition(new LatLng(route.Coords[route.Coords.Count() - 1].Latitude, route.Coords[route.Coords.Count() - 1].Longitude));
                        map.AddMarker(markerOptions2);

                        for(int i = 1; i < route.Coords.Count; i++) {
                            blueLines = new PolylineOptions();
                            blueLines.Add(new LatLng(route.Coords[i - 1].Latitude, route.Coords[i - 1].Longitude));
                            blueLines.Add(new LatLng(route.Coords[i].Latitude, route.Coords[i].Longitude));
                            blueLines.SetColor(Color.ParseColor("#" + route.Color));
                            blueLines.SetWidth(4);
                            map.AddPolyline(blueLines);
                        }

                        // The camera is moved once per route, inside the loop.
                        if(!reset) {
                            var builder = new LatLngBounds.Builder().Include(markerOptions.Position).Include(markerOptions2.Position).Build();
                            map.AnimateCamera(CameraUpdateFactory.NewLatLngBounds(builder, 100), 3000);
                        }
                    }
                }

                // Without a saved filter, every POI in the project is shown.
                if(SparseArray == null || SparseArray.Size() == 0) {
                    foreach(var poi in data.Pois) {
                        var marker = new MarkerOptions();
                        marker.SetTitle(poi.Name);
                        marker.SetPosition(new LatLng(poi.Latitude, poi.Longitude));
                        if(Settings.Icons == null || Settings.Icons.Count == 0) {
                            await FileHelper.CreateIcons();
                        }
                        if(Settings.Icons.ContainsKey(poi.CategoryId)) {
                            marker.SetIcon(Settings.Icons[poi.CategoryId]);
                        }
                        map.AddMarker(marker);
                    }
                } else {
                    List<Pois> poiList = new List<Pois>();
                    // Only positions whose value is true count; for example, {0: true, 2: false}
                    // selects only list[0]. Category id 9 selects favorite POIs instead of
                    // matching CategoryId, and the list avoids duplicates when a POI falls into
                    // more than one chosen set.
                    for(int i = 0; i < SparseArray.Size(); i++) {
                        if(SparseArray.ValueAt(i)) {
                            int key = list[SparseArray.KeyAt(i)].Id;
                            if(key == 9) { //9 => favorites
                                foreach(var poi in data.Pois) {
                                    if(poi.Favorite) {
                                        if(!poiList.Contains(poi)) {
                                            poiList.Add(poi);
                                        }
                                    }
                                }
                            } else {
                                foreach(var poi in data.Pois) {
                                    if(poi.CategoryId == key) {
                                        if(!poiList.Contains(poi)) {
                                            poiList.Add(poi);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    foreach(var item in poiList) {
                        var marker = new MarkerOptions();
                        marker.SetTitle(item.Name);
                        marker.SetPosition(new LatLng(item.Latitude, item.Longitude));
                        if(Settings.Icons == null || Settings.Icons.Count == 0) {
                            await FileHelper.CreateIcons();
                        }
                        if(Settings.Icons.ContainsKey(item.CategoryId)) {
                            marker.SetIcon(Settings.Icons[item.CategoryId]);
                        }
                        map.AddMarker(marker);
                    }
                }

                // All tracks are drawn here regardless of the route or category filter.
                if(data.Tracks != null) {
                    foreach(var track in data.Tracks) {
                        for(int i = 1; i < track.Coords.Count(); i++) {
                            var polylineOptions = new PolylineOptions();
                            polylineOptions.Add(new LatLng(track.Coords[i - 1].Latitude, track.Coords[i - 1].Longitude));
                            polylineOptions.Add(new LatLng(track.Coords[i].Latitude, track.Coords[i].Longitude));
                            polylineOptions.SetColor(Color.ParseColor("#" + track.Color.Replace("#", "")));
                            polylineOptions.SetWidth(3);
                            map.AddPolyline(polylineOptions);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves the camera to the device position at zoom 17 over 3 seconds and turns on the
        /// location layer. It waits up to 20 seconds for a fix, falls back to the last known
        /// location, and shows a GPS alert if neither is available or the map is not ready yet.
        /// </summary>
        private async void CurrentPosistionFab_Click(object sender, EventArgs e) {
            IGeolocator locator = CrossGeolocator.Current;
            locator.DesiredAccuracy = 250;
            Position position = null;
            try {
                position = await locator.GetPositionAsync(System.TimeSpan.FromSeconds(20));
            } catch(Exception ex) {
                Console.WriteLine(ex.Message);

            }
            if(position == null) {
                var lastloc = await CrossGeolocator.Current.GetLastKnownLocationAsync();
                if(lastloc != null) {
                    position = new Position() {
                        Latitude = lastloc.Latitude,
                        Longitude = lastloc.Longitude
                    };
                }
            }
            if(position != null && map != null) {
                CameraPosition zoom = new CameraPosition.Builder()
                        .Target(new LatLng(position.Latitude, position.Longitude))
                        .Zoom(17)
                        .Build();
                map.AnimateCamera(CameraUpdateFactory.NewCameraPosition(zoom), 3000);
                map.MyLocationEnabled = true;
            } else {
                UserDialogs.Instance.Alert(ContentHelper.GetString("gps_alert_message"), ContentHelper.GetString("attention"), ContentHelper.GetString("gps_alert_positive"));
            }
            menuRed.Toggle(true);
        }

        /// <summary>
        /// Opens the POI whose name was stored in Settings.SelectedMarkerName. It fills the sheet,
        /// expands it only if the POI has an image, and zooms to the POI at 17. The name is cleared
        /// afterwards so the request is handled only once.
        /// </summary>
        public void CheckPOI() {
            CrossCurrentActivity.Current.Activity.RunOnUiThread(() => {
                if(!string.IsNullOrEmpty(Settings.SelectedMarkerName)) {
                    realm = Manager.GetRealm(Settings.Language);
                    data = realm.All<Project>().Where(d => d.Language == GlobalSettings.Lang).First();
                    var pois = data.Pois;
                    foreach(var item in pois) {
                        // Every POI with a matching name is processed, so with duplicate names the
                        // camera ends on the last one.
                        if(item.Name == Settings.SelectedMarkerName) {
                            var open = CreateSheet(item.Name);
                            if(open) {
                                try {
                                    bottomSheetBehavior.State = BottomSheetBehavior.StateExpanded;
                                } catch(Exception) {
                                    //layout is destroyed
                                }
                            } else {
                                bottomSheetBehavior.State = BottomSheetBehavior.StateHidden;
                            }
                            // The fragment keeps the opened POI's position in startLocation.
                            startLocation = new LatLng(item.Latitude, item.Longitude);
                            CameraPosition position = new CameraPosition.Builder()
                                .Target(startLocation)
                                .Zoom(17)
                                .Build();
                            if(map != null) {
                                map.AnimateCamera(CameraUpdateFactory.NewCameraPosition(position), 3000);
                            }
                        }
                    }
                }
                Settings.SelectedMarkerName = null;
            });
        }

        /// <summary>
        /// Opens the detail screen for the POI last shown in the sheet, using the id saved by
        /// CreateSheet.
        /// </summary>
        private void Sheet_Click(object sender, EventArgs e) {
            Intent intent = new Intent(Activity, typeof(DetailActivity));
            intent.PutExtra("ID", currentID);
            StartActivity(intent);
        }

        /// <summary>
        /// Tapping empty map hides the sheet and forgets the selected marker.
        /// </summary>
        private void Map_MapClick(object sender, MapboxMap.MapClickEventArgs e) {
            bottomSheetBehavior.State = BottomSheetBehavior.StateHidden;
            currentMarker = null;
        }

        /// <summary>
        /// When the POI has an image, the sheet opens and the click is marked handled, with the
        /// info window hidden. Otherwise the click is left unhandled so the map's default marker
        /// behavior runs, which covers lift, toilet and trip markers that have no POI.
        /// </summary>
        private void Map_MarkerClick(object sender, MapboxMap.MarkerClickEventArgs e) {
            currentMarker = e.Marker;
            var open = CreateSheet(e.Marker.Title);
            if(open) {
                bottomSheetBehavior.State = BottomSheetBehavior.StateExpanded;
                e.Handled = true;
                e.Marker.HideInfoWindow();
            } else {
                bottomSheetBehavior.State = BottomSheetBehavior.StateHidden;
                e.Handled = false;
            }
        }

        private void Map_InfoWindowClick(object sender, MapboxMap.InfoWindowClickEventArgs e) {
        }

        /// <summary>
        /// Builds the category list and dialog the first time and reuses them afterwards, so the
        /// checked rows persist between openings. Categories with ids 10 and 8 are left out, which
        /// is why positions must be mapped through list rather than data.Categories.
        /// </summary>
        private void ShowListDialog() {
            if(listView == null) {
                listView = new ListView(CrossCurrentActivity.Current.Activity);
                list = new List<Category>();
                for(int i = 0; i < data.Categories.Count; i++) {
                    if(data.Categories[i].Id != 10 && data.Categories[i].Id != 8) {
                        list.Add(data.Categories[i]);
                    }
                }
                listView.Adapter = new AlertListViewAdapter(CrossCurrentActivity.Current.Activity, list, SparseArray);
                listView.ItemClick += ListView_ItemClick;
                listView.ChoiceMode = ChoiceMode.Multiple;
            } else {
                // A reused list only asks for a new layout; its adapter and checked state stay as
                // they are.
                listView.RequestLayout();
            }
            if(dlgAlert == null) {
                dlgAlert = new AlertDialog.Builder(CrossCurrentActivity.Current.Activity).Create();
                dlgAlert.SetTitle(ContentHelper.GetString("menu_categories"));
                dlgAlert.SetView(listView);                

                // The reset and OK buttons apply the choice through ClickedResetButton and
                // ClickedOkButton.
                dlgAlert.SetButton2(ContentHelper.GetString("reset"), ClickedResetButton);
                dlgAlert.SetButton((int)DialogButtonType.Positive, ContentHelper.GetString("internet_alert_positive"), ClickedOkButton);
            }
            dlgAlert.Show();
        }

        /// <summary>
        /// Keeps the adapter's checked positions in step with the ListView and colors the tapped
        /// row to show its state.
        /// </summary>
        private void ListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e) {
            ((AlertListViewAdapter)listView.Adapter).SparseArray = listView.CheckedItemPositions;
            if(listView.IsItemChecked(e.Position)) {
                // Checked
                listView.SetItemChecked(e.Position, true);
                // The clicked row itself is coloured, wherever the list is scrolled.
                e.View.SetBackgroundColor(new Color(ContextCompat.GetColor(CrossCurrentActivity.Current.Activity, Resource.Color.colorListChecked)));
            } else {
                // Not checked
                listView.SetItemChecked(e.Position, false);
                e.View.SetBackgroundColor(new Color(ContextCompat.GetColor(CrossCurrentActivity.Current.Activity, Resource.Color.colorListDefault)));
            }
        }

        /// <summary>
        /// Drops the category filter and redraws, so every POI is shown again; the camera stays put
        /// because reset is true.
        /// </summary>
        private void ClickedResetButton(object sender, DialogClickEventArgs e) {
            listView.Adapter = new AlertListViewAdapter(CrossCurrentActivity.Current.Activity, list, SparseArray);
            SparseArray = null;
            menuClear.Visibility = ViewStates.Invisible;
            if(data.Pois != null) {
                CheckRoute(true);
            }
        }

        /// <summary>
        /// Saves the checked positions as the active filter and redraws routes and POIs without
        /// moving the camera.
        /// </summary>
        private void ClickedOkButton(object sender, DialogClickEventArgs e) {
            SparseArray = listView.CheckedItemPositions;
            menuClear.Visibility = ViewStates.Invisible;
            if(data.Pois != null) {
                CheckRoute(true);
            }
        }

        /// <summary>
        /// Adds the main menu, which holds the categories action handled below.
        /// </summary>
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) {
            inflater.Inflate(Resource.Menu.activity_main, menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item) {
            int id = item.ItemId;
            // Only the categories action is handled here; every item is still passed to the base
            // class.
            if(id == Resource.Id.action_option_categoies) {
                ShowListDialog();
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// The callback ignores slides and state changes; the sheet's state is set directly
        /// elsewhere.
        /// </summary>
        public class MyBottomSheetCallBack : BottomSheetBehavior.BottomSheetCallback {
            public override void OnSlide(View bottomSheet, float slideOffset) {
            }

            public override void OnStateChanged(View bottomSheet, int newState) {
            }
        }

        /// <summary>
        /// The pause, resume, destroy, low-memory and save-state calls are forwarded to the
        /// MapView, which needs them to manage its rendering and resources.
        /// </summary>
        public override void OnPause() {
            if(mapView != null) {
                mapView.OnPause();
            }
            base.OnPause();
        }

        public override void OnResume() {
            // The options menu is requested again each time the fragment resumes.
            HasOptionsMenu = true;
            if(mapView != null) {
                mapView.OnResume();
            }
            base.OnResume();
        }

        /// <summary>
        /// Detaches the Realm change handler added in OnCreateView so the Realm no longer calls
        /// into this fragment.
        /// </summary>
        public override void OnDestroyView() {
            base.OnDestroyView();
            realm.RealmChanged -= realmChanged;
        }

        public override void OnDestroy() {
            if(mapView != null) {
                mapView.OnDestroy();
            }
            base.OnDestroy();
        }

        public override void OnLowMemory() {
            base.OnLowMemory();
            if(mapView != null) {
                mapView.OnLowMemory();
            }
            // Forces a managed garbage collection after the map has released what it can.
            System.GC.Collect();
        }

        /// <summary>
        /// Assumes OnCreateView has run, since mapView is used without a null check.
        /// </summary>
        public override void OnSaveInstanceState(Bundle outState) {
            mapView.OnSaveInstanceState(outState);
            base.OnSaveInstanceState(outState);
        }

        /// <summary>
        /// Called for the floating menu's main button; the view's parent is expected to be the
        /// FloatingActionMenu, which is toggled with animation when its id matches.
        /// </summary>
        public void OnClick(View v) {
            var menu = (FloatingActionMenu)v.Parent;
            if(menu.Id == Resource.Id.menu_red) {
                menu.Toggle(true);
            }
        }
    }
}
