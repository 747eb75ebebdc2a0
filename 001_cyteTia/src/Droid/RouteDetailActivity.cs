using AndroidHUD;
using Java.IO;
using Plugin.CurrentActivity;
using Plugin.Settings;
using Realms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Square.Picasso;
using RestSharp.Extensions.MonoHttp;

namespace cyteTia.Droid
{
    /// <summary>
    /// Because orientation and screen size are declared as handled, rotation does not recreate the
    /// activity. OnConfigurationChanged runs instead and rescales the header image to the new
    /// width.
    /// </summary>
    [Activity(Label = "RouteDetailActivity", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class RouteDetailActivity : BaseActivity
      {
            private Android.Support.V7.Widget.Toolbar toolbar;
            private int id;
            private Realm realm;
            private List<Pois> pois;
            private List<Pois> poiList;
            private RecyclerView mRecyclerView;
            private RecyclerView.LayoutManager mLayoutManager;
            private PoiAdapter mAdapter;
            private Route route;
            private ImageView imageView;
            private TextView headline;
            private TextView description;
            private TextView onRoute;
            private LinearLayout layout;
            private string url;
            private string imageCopyright;

            protected override int LayoutResource
            {
                // Return the layout resource name for this view
                get { return Resource.Layout.activity_routedetail; }
            }

            public override void OnBackPressed()
            {
                // Finish is requested before the base back handling, so the activity closes even
                // when back is triggered from code such as the map button or OnResume.
                base.Finish();
                base.OnBackPressed();
            }

            protected override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);

                SetContentView(Resource.Layout.activity_routedetail);
                SetupToolbar();
                SupportActionBar.Title = " ";

                layout = FindViewById<LinearLayout>(Resource.Id.customDetailLayout);

                // The Realm is picked by Settings.Language, so routes and POIs come from the
                // current language's data set.
                realm = Manager.GetRealm(Settings.Language);
                pois = realm.All<Pois>().ToList();

                var routes = realm.All<Route>().ToList();
                // First throws InvalidOperationException when no stored route has the selected id,
                // so a route must be selected before this screen starts.
                route = routes.Where(d => d.Id == Settings.SelectedRouteId).First();

                // WRAPPER
                LinearLayout wrapper = new LinearLayout(CrossCurrentActivity.Current.Activity);
                wrapper.Orientation = Android.Widget.Orientation.Vertical;
                wrapper.SetPadding(40, 10, 40, 10);
                var layoutParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                wrapper.LayoutParameters = layoutParams;

                mRecyclerView = new RecyclerView(this);
                var layoutParamsRecycler = new RecyclerView.LayoutParams(RecyclerView.LayoutParams.MatchParent, RecyclerView.LayoutParams.MatchParent);
                mRecyclerView.LayoutParameters = layoutParamsRecycler;
                // Turning off nested scrolling lets the list lay out inside the surrounding scroll
                // container. Any exception from this setter is ignored and creation continues.
                try { mRecyclerView.NestedScrollingEnabled = false; }
                catch (Exception ex) { }

                if (!(String.IsNullOrEmpty(route.Image.Url)))
                {
                    DisplayMetrics displayMetrics = new DisplayMetrics();
                    CrossCurrentActivity.Current.Activity.WindowManager.DefaultDisplay.GetMetrics(displayMetrics);
                    // The image is requested at the full screen width in pixels.
                    int imageWidth = displayMetrics.WidthPixels;
                    imageView = ContentHelper.GetPicassoImage(this, route.Image.Url, ".png", imageWidth);

                    layout.AddView(imageView);
                }

                imageCopyright = route.Image.Copyright;
                var copyright = ContentHelper.GetTextSingle(this, "© " + imageCopyright, Color.Gray);
                copyright.TextSize = 10;
                copyright.SetPadding(0, 0, 40, 0);
                copyright.Gravity = GravityFlags.Right;

                layout.AddView(copyright);

                // TITLE
                if (!(String.IsNullOrEmpty(route.Name)))
                {
                    var headlineRaw = HttpUtility.HtmlDecode(HTMLRemoval.StripTagsRegex(route.Name));
                    // The en dash separator splits a name into a place part and a subtitle. For
                    // example, "Old Town – Evening Walk" becomes "OLD TOWN\nEvening Walk". An
                    // index of 0 (separator at the very start) skips the uppercasing.
                    var separatorIndex = headlineRaw.IndexOf(" – ");
                    if (separatorIndex > 0)
                    {
                        // Replace swaps every occurrence of the prefix text in the headline, not
                        // only the leading one.
                        headlineRaw = headlineRaw.Replace(headlineRaw.Substring(0, separatorIndex), headlineRaw.Substring(0, separatorIndex).ToUpper());
                    }
                    // Every separator becomes a line break, which is why up to four lines are
                    // allowed just below.
                    headlineRaw = headlineRaw.Replace(" – ", "\n");
                    headline = ContentHelper.GetHeadline1(this, headlineRaw);
                    headline.SetMaxLines(4);
                    wrapper.AddView(headline);
                }

                // DESCRIPTION
                if (!(String.IsNullOrEmpty(route.Description)))
                {
                    description = ContentHelper.GetTextMulti(this, HttpUtility.HtmlDecode(HTMLRemoval.StripTagsRegex(route.Description)));
                    wrapper.AddView(description);
                }

                // MAP BUTTON
                var mapButton = ContentHelper.GetButton(this, ContentHelper.GetString("onmap"));
                mapButton.Click += MapButton_Click;
                wrapper.AddView(mapButton);

                 // SPACER
                wrapper.AddView(ContentHelper.GetSpacer(this));

                // ON ROUTE
                onRoute = ContentHelper.GetHeadline3(this, ContentHelper.GetString("onroute"));
                wrapper.AddView(onRoute);

                //LIST OF POIS
                wrapper.AddView(mRecyclerView);

                //PUT WRAPPER IN LAYOUT
                layout.AddView(wrapper);

                // POI LIST
                GetPois();
                mLayoutManager = new LinearLayoutManager(CrossCurrentActivity.Current.Activity);
                mRecyclerView.SetLayoutManager(mLayoutManager);
                mAdapter = new PoiAdapter(poiList, route);
                // Publishing the adapter through Settings makes it reachable outside this
                // activity. OnDestroy clears it again.
                Settings.PoiAdapter = mAdapter;
                mAdapter.ItemClick += OnItemClick;
                mRecyclerView.SetAdapter(mAdapter);
        }
            
            public override void OnConfigurationChanged(Configuration newConfig)
            {
                base.OnConfigurationChanged(newConfig);

                // REFRESH IMAGE
                if (!(String.IsNullOrEmpty(route.Image.Url)))
                {
                    ContextWrapper cw = new ContextWrapper(CrossCurrentActivity.Current.Activity);
                    String imageFileName = FileHelper.GetImageFilename(route.Image.Url);

                    // The file is looked up in the private "imgDir" directory under
                    // FileHelper.GetImageFilename plus ".png", the same path form the adapter uses
                    // for stop images.
                    File imagePath = new File(cw.GetDir("imgDir", FileCreationMode.Private), imageFileName + ".png");

                    // SET SIZE PROPERTIES TO INCREMENT HEIGHT PROPORTIONAL AS PER NEW WIDTH
                    DisplayMetrics displayMetrics = new DisplayMetrics();
                    CrossCurrentActivity.Current.Activity.WindowManager.DefaultDisplay.GetMetrics(displayMetrics);
                    int imageWidth = displayMetrics.WidthPixels;
                    int height = displayMetrics.HeightPixels;
                    // The new height keeps the displayed aspect ratio. For example, a 720×405 view
                    // on a 1280 pixel wide screen gives 1280*405/720 = 720. Integer division
                    // truncates, and the image view must already be laid out with a nonzero width.
                    int newHeight = (imageWidth * imageView.Height) / imageView.Width;

                    Picasso.With(CrossCurrentActivity.Current.Activity).Load(imagePath).Resize(imageWidth, newHeight).CenterCrop().Placeholder(Resource.Drawable.image_placeholder).Into(imageView);
            }
        }

        protected override void OnResume()
        {
            // When another part of the app has set OpenMap, this screen closes itself as soon as
            // it returns to the foreground.
            if (Settings.OpenMap)
            {
                OnBackPressed();
            }

            base.OnResume();
        }

        /// <summary>
        /// Reloads the Realm and all POIs, replacing the values OnCreate stored, and checks each
        /// POI against every id in the route. Results follow Realm order; the adapter reorders
        /// them. A POI whose id appears twice in the route is added twice.
        /// </summary>
        private void GetPois()
            {
                poiList = new List<Pois>();
                realm = Manager.GetRealm(Settings.Language);

                pois = realm.All<Pois>().ToList();

                foreach (Pois poi in pois)
                {
                    foreach (PoiId id in route.PoiIds)
                    {
                        if (poi.Id == id.Id)
                        {
                            bool hasImage = false;
                            // The loops do not stop at the first match, so the outcome is just
                            // whether any component of any node has type "images".
                            foreach (var node in poi.ContentNodes)
                            {
                                foreach (var comp in node.ContentNode.Components)
                                {
                                    if (comp.Type == "images")
                                    {
                                        hasImage = true;
                                    }
                                }
                            }
                            if (hasImage)
                            {
                                poiList.Add(poi);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Opens the stop's detail screen with the POI id as a string under "ID" and the
            /// "Disvocer" extra set to "true". ClearTop reuses an existing DetailActivity in the
            /// task instead of stacking another one.
            /// </summary>
            void OnItemClick(object sender, Pois poi)
            {
                Intent detailIntent = new Intent(this, typeof(DetailActivity));
                detailIntent.PutExtra("ID", poi.Id.ToString());
                detailIntent.PutExtra("Disvocer", "true");
                detailIntent.AddCategory("android.intent.category.HOME");
                detailIntent.AddFlags(ActivityFlags.ClearTop);
                StartActivity(detailIntent);
            }

            /// <summary>
            /// The route id is stored first, then the map fragment is told about the route and the
            /// home activity switches to the map tab. Finally this screen closes, so the user lands
            /// on the map.
            /// </summary>
            private void MapButton_Click(object sender, EventArgs e)
            {
                Settings.SelectedRouteId = route.Id;
                Settings.OpenOnStart = false;
                Settings.MapFragment.CheckRoute(route);
                Settings.HomeActivity.UpdateFragment(Resource.Id.tabMap);
                OnBackPressed();
            }

            void SetupToolbar()
            {
                toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
                SetSupportActionBar(toolbar);
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                SupportActionBar.SetHomeButtonEnabled(true);
            }

            public override bool OnOptionsItemSelected(IMenuItem item)
            {
                int id = item.ItemId;

                switch (id)
                {
                    // The toolbar's up arrow behaves like back. The base result is still returned
                    // for every item.
                    case Android.Resource.Id.Home:
                        OnBackPressed();
                        break;
                }

                return base.OnOptionsItemSelected(item);
            }

        /// <summary>
        /// Clears the shared adapter reference so Settings does not hold on to this list after the
        /// activity is gone. It then disposes the layout and forces collection of the youngest and
        /// oldest generations.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            Settings.PoiAdapter = null;
            this.layout.Dispose();
            base.Dispose();
            GC.Collect(0);
            GC.Collect(GC.MaxGeneration);
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();
            GC.Collect();
        }
    }

    public class PoiAdapter : RecyclerView.Adapter
    {
        public event EventHandler<Pois> ItemClick;
        public List<Pois> pois;

        /// <summary>
        /// The constructor copies the route's stop ids into a list so each POI can be ranked by its
        /// position in the route.
        /// </summary>
        public PoiAdapter(List<Pois> pois, Route route)
        {
            var idList = new List<int>();

            foreach (PoiId id in route.PoiIds)
            {
                idList.Add(id.Id);
            }

            // For example, route ids [7, 3, 9] reorder POIs 3, 9, 7 to 7, 3, 9. An id missing from
            // the route ranks -1 and sorts first. OrderBy is stable, so equal ranks keep their
            // input order.
            this.pois = pois.OrderBy(d => idList.IndexOf(d.Id)).ToList<Pois>(); 
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.list_item_history, parent, false);
            // The holder gets OnClick as its callback, which maps the tapped position back to a
            // POI and raises ItemClick.
            ImageViewHolder vh = new ImageViewHolder(itemView, OnClick);
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            String imageUrl = "";

            var vh = holder as ImageViewHolder;

            foreach (var node in pois[position].ContentNodes)
            {
                foreach (var comp in node.ContentNode.Components)
                {
                    // The loop never breaks, so when several image components exist, the last one
                    // found supplies the URL.
                    if (comp.Type == "images" && comp.Attributes.Images != null && comp.Attributes.Images.Count() > 0)
                    {
                        imageUrl = GlobalSettings.MindTagsUrl + comp.Attributes.Images.First().Url;
                    }
                }
            }

            if (!(String.IsNullOrEmpty(imageUrl)))
            {
                ContextWrapper cw = new ContextWrapper(CrossCurrentActivity.Current.Activity);
                String imageFileName = FileHelper.GetImageFilename(imageUrl);
                File imagePath = new File(cw.GetDir("imgDir", FileCreationMode.Private), imageFileName + ".png");

                // The picture is read from the cached file in "imgDir", not from the network URL
                // built above.
                Picasso.With(CrossCurrentActivity.Current.Activity).Load(imagePath).Into(vh.Image);
            }
            else
            {
                // A recycled holder does not keep the previous stop's picture.
                vh.Image.SetImageDrawable(null);
            }

            // The caption is the first content node's title. Lists built by GetPois only hold POIs
            // with at least one node, so FirstOrDefault is not null for them.
            vh.Caption.Text = pois[position].ContentNodes.FirstOrDefault().ContentNode.Title;
        }

        public override int ItemCount
        {
            get { return pois.Count; }
        }

        void OnClick(int position)
        {
            ItemClick?.Invoke(this, pois[position]);
        }
    }

    [BroadcastReceiver]
    [IntentFilter(new[] { DownloadManager.ActionDownloadComplete })]
    public class BootCompletedBroadcastMessageReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            // A missing download id reads as 0.
            var id = intent.GetLongExtra(DownloadManager.ExtraDownloadId, 0);
            
            try
            {
                // The download service is taken from the current activity rather than the context
                // passed in, so an activity must be current when the broadcast arrives. Otherwise
                // the outer catch logs the error.
                DownloadManager manager = (DownloadManager)CrossCurrentActivity.Current.Activity.GetSystemService(Context.DownloadService);
                Android.Net.Uri downloadedFile = manager.GetUriForDownloadedFile(id);

                Intent sendIntent = new Intent();
                sendIntent.SetAction(Intent.ActionView);
                // The MIME type is fixed to PDF whatever the downloaded file is. The
                // read-permission flag lets the chosen app open the URI.
                sendIntent.SetDataAndType(downloadedFile, "application/pdf");
                sendIntent.PutExtra(Intent.ExtraSubject, downloadedFile);
                sendIntent.PutExtra(Intent.ExtraText, downloadedFile);
                sendIntent.AddFlags(ActivityFlags.GrantReadUriPermission);
                sendIntent.AddFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                sendIntent.PutExtra(Intent.ExtraEmail, new string[] { "" });
                try
                {
                    // A failure to start the chooser is logged by the inner catch, while failures
                    // resolving the service or URI are logged by the outer one.
                    CrossCurrentActivity.Current.Activity.StartActivity(Intent.CreateChooser(sendIntent, "Select App"));
                }
                catch (Exception e2)
                {
                    System.Console.WriteLine(e2.Message);
                }
            }
            catch(Exception e)
            {
                System.Console.WriteLine(e.Message);
            }
        }
    }
}
