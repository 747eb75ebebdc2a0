/*
 * Runs the app's main screen: a navigation drawer, a three-page tab pager (map, routes, discover),
 * location updates and the loading of lift, toilet and feed data into the shared static Settings.
 * OnCreate builds everything in order: SetupDrawer creates the drawer toggle that OnPostCreate and
 * OnConfigurationChanged rely on, and SetupFragments builds the pager and tabs. It then starts
 * location updates and loads the data. Drawer items are routed through UpdateFragment, which
 * either switches the pager page or starts another activity, and always closes the drawer
 * afterwards. Lift data and toilet data come from bundled JSON assets, while the feed arrives
 * later on a background callback that writes Settings.Channel.
 */
using System;
using System.Linq;

using Android.App;
using Android.OS;
using Android.Locations;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Support.Design.Widget;

using cyteTia.Helpers;
using cyteTia.Fragments;
using System.Net;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Acr.UserDialogs;
using Plugin.Connectivity;
using Newtonsoft.Json;
using Microsoft.AppCenter.Analytics;

namespace cyteTia.Droid
{
    /// <summary>
    /// SingleTop reuses this instance when it is relaunched while on top. Declaring Orientation and
    /// ScreenSize keeps rotation from recreating the activity, so the system calls
    /// OnConfigurationChanged instead, which is why that override forwards to the drawer toggle.
    /// </summary>
    [Activity(Label = "cyteTia", MainLauncher = false, Icon = "@mipmap/icon", LaunchMode = LaunchMode.SingleTop, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class HomeView : BaseActivity, ILocationListener, ViewPager.IOnPageChangeListener
    {
        #region Computed Properties

        /// <summary>
        /// Holds the latest fix written by OnLocationChanged. It stays null until a first fix
        /// arrives, and for good when InitializeLocationManager found no provider.
        /// </summary>
        public Location CurrentLocation;
        /// <summary>
        /// Holds the name of the chosen fine-accuracy provider, or an empty string when none was
        /// enabled at startup.
        /// </summary>
        string locationProvider;

        MyActionBarDrawerToggle drawerToggle;
        DrawerLayout drawerLayout;
        LocationManager locationManager;

        /// <summary>
        /// Page 0 of the pager. OnResume clears its SparseArray before the map refresh runs.
        /// </summary>
        public MapFragment mapFragment;
        RouteFragment routeFragment;
        public DiscoverFragment discoverFragment;

        Android.Support.V7.Widget.Toolbar toolbar;
        CustomViewPager viewPager;
        TabLayout tabLayout;

        #endregion
        #region Overridden Methods
        protected override int LayoutResource => Resource.Layout.fragment_holder;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Publishes this instance through the shared Settings before any setup runs.
            Settings.HomeActivity = this;
            // SetupDrawer must run in OnCreate because OnPostCreate, which follows it, calls
            // SyncState on the drawerToggle it creates.
            SetupDrawer();
            SetupFragments();

            InitializeLocationManager();

            // GetLifts does its work only when online and finishes its remote part asynchronously,
            // while GetToilets always reads its asset synchronously.
            GetLifts();
            GetToilets();

            // The guide opens only when both flags are set. Clearing OpenOnStart first means a
            // later OnCreate sees it as false and skips the guide, while OpenAppGuide keeps its
            // value.
            if (Settings.OpenAppGuide && Settings.OpenOnStart)
            {
                Settings.OpenOnStart = false;
                var intent = new Intent(this, typeof(TutorialActivity));
                StartActivity(intent);
            }
        }

        public void CheckLocation()
        {
        }

        protected override void OnResume()
        {
            base.OnResume();

            CheckLocation();

            // The map is refreshed only when a marker name has been chosen. The work is posted to
            // whichever activity CrossCurrentActivity reports as current, and it goes through
            // Settings.MapFragment rather than the mapFragment field, clearing the field's
            // SparseArray first.
            if (!string.IsNullOrEmpty(Settings.SelectedMarkerName))
            {
                    Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity.RunOnUiThread(() =>
                {
                    mapFragment.SparseArray = null;

                    // Catching here keeps an exception from CheckRoute or CheckPOI from escaping
                    // the UI-thread callback. When CheckRoute throws, CheckPOI is skipped.
                    try{
                        Settings.MapFragment.CheckRoute(false);
                        Settings.MapFragment.CheckPOI();
                    }
                    catch(Exception e){
                        var error = e.Message;
                    }
                });
            }
        }

        /// <summary>
        /// Back asks for confirmation before leaving. Only the Yes button calls the base handler,
        /// which closes the activity; No just dismisses the dialog.
        /// </summary>
        public override void OnBackPressed()
        {
            var alert = new AlertDialog.Builder(this);
            alert.SetTitle(ContentHelper.GetString("attention"));
            alert.SetMessage(ContentHelper.GetString("closeapp"));
            alert.SetPositiveButton(ContentHelper.GetString("yes"), (senderAlert, args) =>
            {
                base.OnBackPressed();
            });
            alert.SetNegativeButton(ContentHelper.GetString("no"), (senderAlert, args) =>
            {
            });
            var dialog = alert.Create();
            dialog.Show();
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();
            // Forces a full managed collection on top of the base low-memory handling.
            GC.Collect();
        }

        /// <summary>
        /// The location updates requested in OnCreate end with the activity.
        /// </summary>
        protected override void OnDestroy()
        {
            locationManager.RemoveUpdates(this);
            base.OnDestroy();
        }
        #endregion

        #region Initilization Methods

        /// <summary>
        /// The array order fixes the page indices used elsewhere: 0 is map, 1 is routes and 2 is
        /// discover. UpdateFragment and OnPageScrolled rely on these indices, and the titles must
        /// follow the same order.
        /// </summary>
        void SetupFragments()
        {
            mapFragment = new MapFragment();
            routeFragment = new RouteFragment();
            discoverFragment = new DiscoverFragment();

            var fragments = new Android.Support.V4.App.Fragment[] { mapFragment, routeFragment, discoverFragment };
            var titles = Android.Runtime.CharSequence.ArrayFromStringArray(new[] { ContentHelper.GetString("map"), ContentHelper.GetString("routes"), ContentHelper.GetString("discover") });
            viewPager = FindViewById<CustomViewPager>(Resource.Id.viewpager);
            viewPager.Adapter = new TabsFragmentPagerAdapter(SupportFragmentManager, fragments, titles);
            // There are only two other pages, so a limit of 3 keeps all of them alive, and their
            // fragments are never torn down when the page changes.
            viewPager.OffscreenPageLimit = 3;
            viewPager.EnableTouchEvents(false);
            // Registers this activity so that OnPageScrolled can recolor the tab indicator.
            viewPager.AddOnPageChangeListener(this);

            tabLayout = FindViewById<TabLayout>(Resource.Id.sliding_tabs);
            // SetupWithViewPager creates one tab per adapter page. It must run before
            // SetupTabIcons, whose GetTabAt(0..2) calls need those tabs to exist.
            tabLayout.SetupWithViewPager(viewPager);

            SetupTabIcons();
        }

        /// <summary>
        /// Replaces each tab's content with an inflated text view. The text colors (blue, white,
        /// gray) match the indicator colors that OnPageScrolled uses for positions 0, 1 and 2.
        /// </summary>
        void SetupTabIcons()
        {
            var tabOne = (TextView)LayoutInflater.From(this).Inflate(Resource.Layout.custom_tab, null);
            tabOne.Text = ContentHelper.GetString("map");
            tabOne.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.blue)));
            tabLayout.GetTabAt(0).SetCustomView(tabOne);

            var tabTwo = (TextView)LayoutInflater.From(this).Inflate(Resource.Layout.custom_tab, null);
            tabTwo.Text = ContentHelper.GetString("routes");
            tabTwo.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.white)));
            tabLayout.GetTabAt(1).SetCustomView(tabTwo);

            var tabThree = (TextView)LayoutInflater.From(this).Inflate(Resource.Layout.custom_tab, null);
            tabThree.Text = ContentHelper.GetString("discover");
            tabThree.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.gray)));
            tabLayout.GetTabAt(2).SetCustomView(tabThree);

            // This starting indicator color differs from the blue that OnPageScrolled sets for
            // position 0, and the first scroll callback replaces it.
            tabLayout.SetSelectedTabIndicatorColor(new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.bluemsg_receive)));
        }
                                                                                                                                                          
        /// <summary>
        /// Gives every drawer menu item a localized title from ContentHelper, then wires item taps
        /// to UpdateFragment and attaches the hamburger toggle to the toolbar.
        /// </summary>
        void SetupDrawer()
        {
            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawerLayout);

            var navigationView = FindViewById<NavigationView>(Resource.Id.navigation_view);
            var menu = navigationView.Menu;
            menu.FindItem(Resource.Id.nav_map).SetTitle(ContentHelper.GetString("map"));
            menu.FindItem(Resource.Id.nav_discover).SetTitle(ContentHelper.GetString("discover"));
            menu.FindItem(Resource.Id.nav_routes).SetTitle(ContentHelper.GetString("routes"));
            menu.FindItem(Resource.Id.nav_settings).SetTitle(ContentHelper.GetString("settings"));

            menu.FindItem(Resource.Id.nav_bvg_plan).SetTitle(ContentHelper.GetString("bvg_plan"));
            menu.FindItem(Resource.Id.nav_taxi).SetTitle(ContentHelper.GetString("taxiservice"));

            menu.FindItem(Resource.Id.nav_appguide).SetTitle(ContentHelper.GetString("appguide"));
            menu.FindItem(Resource.Id.nav_traintips).SetTitle(ContentHelper.GetString("traintips"));
            menu.FindItem(Resource.Id.nav_testingsystems).SetTitle(ContentHelper.GetString("testingsystems"));
            menu.FindItem(Resource.Id.nav_aboutvisit).SetTitle(ContentHelper.GetString("aboutvisit"));
            menu.FindItem(Resource.Id.nav_impressum).SetTitle(ContentHelper.GetString("inprintcopy"));

            navigationView.NavigationItemSelected += NavigationView_NavigationItemSelected;
            // A null tint list makes the menu icons show in their own colors instead of the
            // default tint.
            navigationView.ItemIconTintList = null;

            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            // The toolbar must be set as the support action bar before the toggle is built on it.
            SetSupportActionBar(toolbar);
            drawerToggle = new MyActionBarDrawerToggle(this, drawerLayout, toolbar, Resource.String.openDrawer, Resource.String.closeDrawer);

            drawerLayout.SetDrawerListener(drawerToggle);
            // Matches the hamburger icon to the drawer's current open or closed state.
            // OnPostCreate repeats this call after state restoration.
            drawerToggle.SyncState();

        }

        /// <summary>
        /// GetProviders with true returns only enabled providers that meet fine accuracy, and the
        /// first one is used. A 0 ms interval and 0 m distance ask for every update, each delivered
        /// to OnLocationChanged. With no provider, no updates are requested and CurrentLocation
        /// stays null.
        /// </summary>
        void InitializeLocationManager()
        {
            locationManager = (LocationManager)GetSystemService(LocationService);
            var criteriaForLocationService = new Criteria
            {
                Accuracy = Accuracy.Fine
            };
            var acceptableLocationProviders = locationManager.GetProviders(criteriaForLocationService, true);

            if (acceptableLocationProviders.Any())
            {
                locationProvider = acceptableLocationProviders.First();
                locationManager.RequestLocationUpdates(locationProvider, 0, 0, this);
            }
            else
            {
                locationProvider = string.Empty;
            }
        }
        #endregion

        #region Event Handlers
        void NavigationView_NavigationItemSelected(object sender, NavigationView.NavigationItemSelectedEventArgs e)
        {
            UpdateFragment(e.MenuItem.ItemId);
        }
        #endregion
        /// <summary>
        /// Reads the bundled Toilets.json on the calling thread and replaces Settings.Toilets.
        /// There is no try block here, so an exception from opening or parsing the asset goes out
        /// to OnCreate.
        /// </summary>
        void GetToilets()
        {
            var data = "";

            using var streamReader = new StreamReader(Assets.Open("Toilets.json"));
            data = streamReader.ReadToEnd();


            Settings.Toilets = JsonConvert.DeserializeObject<Toilets>(data);
        }

        /// <summary>
        /// Works only when the device reports connectivity. It first loads the bundled Lift.json
        /// into Settings.Lifts, then starts a GET request whose response FinishWebRequest handles.
        /// When offline, Settings.Lifts and Settings.Channel keep their previous values.
        /// </summary>
        void GetLifts()
        {
            if (CrossConnectivity.Current.IsConnected)
            {
                try
                {
                    var data = "";

                    using var streamReader = new StreamReader(Assets.Open("Lift.json"));
                    data = streamReader.ReadToEnd();

                    Settings.Lifts = JsonConvert.DeserializeObject<Lifts>(data);

                    HttpWebRequest req = (HttpWebRequest)WebRequest.Create(GlobalSettings.VbbBrokenLiftURL);
                    // BeginGetResponse returns at once. The request object is passed as the async
                    // state so that the static callback can recover it, and the callback runs off
                    // the UI thread.
                    req.BeginGetResponse(new AsyncCallback(FinishWebRequest), req);
                }
                catch (Exception e)
                {

                }
            }
        }

        /// <summary>
        /// Only a 200 OK response has its body parsed. Any other status, or an exception thrown by
        /// EndGetResponse, leaves Settings.Channel as it was.
        /// </summary>
        static void FinishWebRequest(IAsyncResult result)
        {
            try
            {
                HttpWebResponse response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    var responseStream = response.GetResponseStream();
                    BuildItemList(responseStream);
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Deserializes an RSS document (root element "rss") into Rss and stores its Channel in
        /// Settings. DTDs are ignored and no resolver is set, so external references are not
        /// fetched. Disposing the StreamReader also closes the response stream. On a parse failure,
        /// the exception is caught and Settings.Channel is left unchanged.
        /// </summary>
        public static void BuildItemList(Stream xmlStream)
        {
            try
            {
                using (var xmlTextReader = new StreamReader(xmlStream)){
                    var xmlSerializerRss = new XmlRootAttribute();
                    xmlSerializerRss.ElementName = "rss";
                    xmlSerializerRss.IsNullable = true;
                    var serializer = new XmlSerializer(typeof(Rss), xmlSerializerRss);
                    var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
                    using (var xmlReader = XmlReader.Create(xmlTextReader, readerSettings))
                    {
                        var result = (Rss)serializer.Deserialize(xmlReader);
                        Settings.Channel = result.Channel;
                    }
                }
             
            }
            catch (Exception e)
            {
                var error = e.Message;
            }
        }

        /// <summary>
        /// Maps a drawer menu id, or tabMap, to an action. Map, routes and discover jump to pages
        /// 0, 1 and 2 without animation, and every other known id starts an activity. Unknown ids
        /// do nothing, but the drawer is closed in every case.
        /// </summary>
        public void UpdateFragment(int itemId)
        {
            switch (itemId)
            {
                case Resource.Id.nav_map:
                case Resource.Id.tabMap:
                    viewPager.SetCurrentItem(0, false);
                    break;
                case Resource.Id.nav_routes:
                    viewPager.SetCurrentItem(1, false);
                    break;
                case Resource.Id.nav_discover:
                    viewPager.SetCurrentItem(2, false);
                    break;
                case Resource.Id.nav_settings:

                    var intent = new Intent(this, typeof(SettingsActivity));
                    // These extras are fixed strings and are not localized through ContentHelper.
                    intent.PutExtra("Detail", "Einstellungen");
                    intent.PutExtra("Title", "Einstellungen");
                    StartActivity(intent);
                    break;
                case Resource.Id.nav_bvg_plan:

                    // Only this remote page checks connectivity first and shows an alert when
                    // offline. The pages below are bundled HTML assets and open without that
                    // check.
                    if (CrossConnectivity.Current.IsConnected)
                    {
                        var intentBVG = new Intent(this, typeof(WebViewActivity));

                        // A Language of exactly "de" selects the German variant, and any other
                        // value, including null, selects the other one. The same rule applies to
                        // each page below.
                        if (Settings.Language == "de"){
                            intentBVG.PutExtra("URL", "https://fahrinfo.bvg.de/barrierefrei/bin");
                        }
                        else{
                            intentBVG.PutExtra("URL", "https://fahrinfo.bvg.de/barrierefrei/bin/query.bin/en");
                        }

                        intentBVG.PutExtra("Title", ContentHelper.GetString("menu_bvg"));
                        StartActivity(intentBVG);
                    }
                    else
                    {
                        UserDialogs.Instance.Alert(ContentHelper.GetString("internet_alert_message"), ContentHelper.GetString("internet_alert_title"), ContentHelper.GetString("internet_alert_positive"));
                    }
                    break;
                case Resource.Id.nav_taxi:

                    // Opens a bundled HTML asset in WebViewActivity, passing its URL and a
                    // localized title as extras.
                    var intentTaxi = new Intent(this, typeof(WebViewActivity));

                    if (Settings.Language == "de"){
                        intentTaxi.PutExtra("URL", "file:///android_asset/Html/Taxi.de.html");
                    }
                    else{
                        intentTaxi.PutExtra("URL", "file:///android_asset/Html/Taxi.html");
                    }

                    intentTaxi.PutExtra("Title", ContentHelper.GetString("menu_taxi"));
                    StartActivity(intentTaxi);
                    break;

                 case Resource.Id.nav_appguide:

                    var intentAppguide = new Intent(this, typeof(TutorialActivity));
                    StartActivity(intentAppguide);
                    break;
                case Resource.Id.nav_traintips:

                    var intentTip = new Intent(this, typeof(WebViewActivity));

                    if (Settings.Language == "de"){
                        intentTip.PutExtra("URL", "file:///android_asset/Html/Tipps.de.html");
                    }
                    else{
                        intentTip.PutExtra("URL", "file:///android_asset/Html/Tipps.html");
                    }

                    intentTip.PutExtra("Title", ContentHelper.GetString("menu_bus_bahn"));
                    StartActivity(intentTip);
                    break;
                case Resource.Id.nav_testingsystems:

                    var intentTestings = new Intent(this, typeof(WebViewActivity));

                    if (Settings.Language == "de"){
                        intentTestings.PutExtra("URL", "file:///android_asset/Html/Pruefsysteme.de.html");
                    }
                    else{
                        intentTestings.PutExtra("URL", "file:///android_asset/Html/Pruefsysteme.html");
                    }

                    intentTestings.PutExtra("Title", ContentHelper.GetString("menu_pruefsysteme"));
                    StartActivity(intentTestings);
                    break;
                case Resource.Id.nav_aboutvisit:

                    var intentAbout = new Intent(this, typeof(WebViewActivity));

                    if (Settings.Language == "de"){
                        intentAbout.PutExtra("URL", "file:///android_asset/Html/About.de.html");
                    }
                    else{
                        intentAbout.PutExtra("URL", "file:///android_asset/Html/About.html");
                    }

                    intentAbout.PutExtra("Title", ContentHelper.GetString("menu_about_visit"));
                    StartActivity(intentAbout);
                    break;
                case Resource.Id.nav_impressum:

                    var intentImp = new Intent(this, typeof(WebViewActivity));

                    if (Settings.Language == "de"){
                        intentImp.PutExtra("URL", "file:///android_asset/Html/Imprint.de.html");
                    }
                    else{
                        intentImp.PutExtra("URL", "file:///android_asset/Html/Imprint.html");
                    }

                    intentImp.PutExtra("Title", ContentHelper.GetString("menu_imp_dat"));
                    StartActivity(intentImp);
                    break;
                default:
                    break;
            }
            drawerLayout.CloseDrawers();
        }
        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            return base.OnPrepareOptionsMenu(menu);
        }
        /// <summary>
        /// Runs the toggle sync again after the drawer's state has been restored from
        /// savedInstanceState, so the icon matches that restored state. The try block keeps an
        /// exception from SyncState from escaping OnPostCreate.
        /// </summary>
        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);

            try
            {
                drawerToggle.SyncState();
            }
            catch (Exception exc)
            {
                var error = exc.Message;
            }
        }
        /// <summary>
        /// Because of the ConfigChanges declaration, a rotation arrives here instead of recreating
        /// the activity, so the toggle is told about the new configuration directly.
        /// </summary>
        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            drawerToggle.OnConfigurationChanged(newConfig);
        }

        /// <summary>
        /// The toggle consumes taps on the hamburger icon to open or close the drawer. All other
        /// items fall through to the base handler.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (drawerToggle.OnOptionsItemSelected(item))
            {
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Updates are requested from OnCreate on the UI thread, so each fix is delivered on that
        /// thread's looper and simply overwrites the previous one.
        /// </summary>
        public void OnLocationChanged(Location location)
        {
            CurrentLocation = location;
        }

        public void OnProviderDisabled(string provider)
        {
        }

        public void OnProviderEnabled(string provider)
        {
        }

        public void OnStatusChanged(string provider, [GeneratedEnum] Availability status, Bundle extras)
        {
        }

        public void OnPageScrollStateChanged(int state)
        {
        }

        /// <summary>
        /// Colors the indicator by the reported page position: 0 blue, 1 white, 2 gray, and
        /// anything else blue. For example, UpdateFragment calling SetCurrentItem(2, false) reports
        /// position 2, which turns the indicator gray.
        /// </summary>
        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
            switch (position)
            {
                case 0:
                    tabLayout.SetSelectedTabIndicatorColor(new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.blue)));
                    break;
                case 1:
                    tabLayout.SetSelectedTabIndicatorColor(new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.white)));
                    break;
                case 2:
                    tabLayout.SetSelectedTabIndicatorColor(new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.gray)));
                    break;
                default:
                    tabLayout.SetSelectedTabIndicatorColor(new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.blue)));
                    break;
            }
        }

        public void OnPageSelected(int position)
        {
        }
    }
}
