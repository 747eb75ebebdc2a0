using System.Linq;
using System.Collections.Generic;
using System;
using Android.OS;
using Android.App;
using Android.Widget;
using Android.Graphics;
using Android.Support.V7.Widget;
using System.Text;
using Android.Util;
using Android.Content;
using Android.Views;
using RestSharp.Extensions.MonoHttp;

using Plugin.Settings.Abstractions;
using Plugin.CurrentActivity;
using Square.Picasso;

using cyteTia.Fragments;
using Java.IO;
using Android.Support.V4.Widget;
using Android.Support.Design.Widget;
using Android.Views.InputMethods;
using Android.Support.V7.App;
using Android.Support.V4.View;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Android.Content.PM;
using Android.Support.V4.Content;
using Android.Text;
using Android.Text.Style;
using Realms;
using Android.Support.V4.Graphics.Drawable;
using Android.Runtime;

namespace cyteTia.Droid
{
	/// <summary>
	/// Orientation and screen size changes are handled by OnConfigurationChanged instead of
	/// recreating the activity, so the views built once in GetDetail stay in place and only the
	/// header image is reloaded.
	/// </summary>
	[Activity(Label = "DetailActivity", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
	public class DetailActivity : BaseActivity
	{
        Android.Support.V7.Widget.Toolbar toolbar;

        /// <summary>
        /// Parsed from the "ID" extra in OnCreate; it stays 0 if parsing fails, and GetDetail then
        /// looks up the poi with that value.
        /// </summary>
        int id;
        /// <summary>
        /// Realm for the current Settings.Language, opened in GetDetail and used afterwards by
        /// SetupRecyclerView and the favorite toggle.
        /// </summary>
        Realm realm;
        /// <summary>
        /// The poi being shown; GetDetail sets it, and SetupRecyclerView, the favorite button and
        /// the map, route and accessibility handlers all read it afterwards.
        /// </summary>
        Pois poi;

        LinearLayout layout, topLayout, iconLayout, addressLayout;

        RecyclerView mRecyclerView;
        LinearLayoutManager mLayoutManager;
        DiscoverAlbumAdapter mAdapter;
        /// <summary>
        /// Nearby pois shown in the list; OnItemClick indexes it with the adapter position, so it
        /// must stay in the same order as the list given to the adapter.
        /// </summary>
        List<Pois> pois;

        /// <summary>
        /// Content node whose name is one of the two accessibility names; AccessibilityButton_Click
        /// does nothing while it is null.
        /// </summary>
        ContentNode accessNode;
        /// <summary>
        /// Content node named "Wegbeschreibung"; when it is set, the map and directions buttons are
        /// added, and its Uuid goes to RouteActivity.
        /// </summary>
        ContentNode routeNode;
        /// <summary>
        /// Last content node that held an "icon" component; its Uuid is passed to
        /// AccessibilityActivity only if one was found.
        /// </summary>
        ContentNode iconNode;
        /// <summary>
        /// Venue attributes, created empty in GetDetail so the address, phone, website and
        /// opening-hours checks read empty fields instead of a null object when no "venue"
        /// component exists.
        /// </summary>
        Attributes attribute;

        ContextWrapper cw;
        ImageView imageView;

        /// <summary>
        /// url is the header image address and selects the cached file; it is set in GetDetail and
        /// read again in OnConfigurationChanged. imageCopyright comes from the same image entry.
        /// </summary>
        string url, imageCopyright;
        /// <summary>
        /// Screen size in pixels, filled when the configuration changes or, if width is still 0,
        /// when the first icon is sized.
        /// </summary>
        int width, height;

        protected override int LayoutResource
        {
            get { return Resource.Layout.Activity_Detail; }
        }

        /// <summary>
        /// Finishes this activity before the base handling; the toolbar home button also ends up
        /// here.
        /// </summary>
        public override void OnBackPressed()
        {
            Finish();
            base.OnBackPressed();
        }


        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_Detail);

            SetupToolbar();
            // Wraps the current activity so GetDir can later resolve the private "imgDir" folder
            // where cached images are looked up.
            cw = new ContextWrapper(CrossCurrentActivity.Current.Activity);
            layout = FindViewById<LinearLayout>(Resource.Id.layout);
            SupportActionBar.Title = " ";
            try {
                // An intent extra takes priority; without one, the id last stored in Settings is
                // used, and it is saved back so a later start without an extra shows the same poi.
                // A non-numeric value is swallowed by the empty catch and leaves id at 0.
                var ID = Intent.GetStringExtra("ID") ?? Settings.CurrentId;
                Settings.CurrentId = ID;
                id = Int32.Parse(ID);
            } catch (Exception) {
            }
            // Everything on the screen is built here, after the toolbar and the root layout have
            // been found.
            GetDetail();
        }

        /// <summary>
        /// Reloads the header image resized to the new screen width, keeping the image view's
        /// current height-to-width ratio.
        /// </summary>
        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            // url is only empty if GetDetail found no image, in which case no header image view
            // was added either.
            if (!String.IsNullOrEmpty(url))
            {
                // Reads the same cached file that GetDetail loaded: the private "imgDir" folder,
                // the FileHelper name derived from url, and the ".png" suffix.
                var filename = FileHelper.GetImageFilename(url);
                File imageFile = new File(cw.GetDir("imgDir", FileCreationMode.Private), filename + ".png");

                DisplayMetrics displaymetrics = new DisplayMetrics();
                CrossCurrentActivity.Current.Activity.WindowManager.DefaultDisplay.GetMetrics(displaymetrics);
                width = displaymetrics.WidthPixels;
                height = displaymetrics.HeightPixels;

                // A height of 0 means the view has not been laid out yet, so there is no ratio to
                // keep and the reload is skipped.
                if (imageView.Height != 0)
                {
                    // Integer scaling by the current view ratio: a 720 by 400 view on a 1080 pixel
                    // wide screen gives 1080 * 400 / 720 = 600.
                    var scaleHeight = (width * imageView.Height) / imageView.Width;

                    // NoCache makes Picasso skip its memory cache for this load, so the file is
                    // decoded again at the new size and not taken from an entry cached at the old
                    // size.
                    Picasso.With(CrossCurrentActivity.Current.Activity)
                        .Load(imageFile)
                        .MemoryPolicy(MemoryPolicy.NoCache)
                        .Resize(width, scaleHeight)
                        .CenterCrop()
                        .Placeholder(Resource.Drawable.placeholder)
                        .Into(imageView);
                }
            }
        }

        /// <summary>
        /// Builds the "nearby" list from every poi in the Realm. It needs realm and poi, so it only
        /// works after GetDetail has set them.
        /// </summary>
        private void SetupRecyclerView()
        {
            pois = new List<Pois>();

            List<Pois> unfilteredPois = realm.All<Pois>().ToList();
            foreach (var p in unfilteredPois)
            {
                // Keeps only pois whose HaversineDistance from the shown poi is at most 0.5, in
                // whatever unit GPSHelper returns.
                var distance = GPSHelper.HaversineDistance(poi.Latitude, poi.Longitude, p.Latitude, p.Longitude);
                if (distance <= 0.5){
                    // A candidate is added only if at least one of its content nodes has an
                    // "images" component, so every list entry has a picture source.
                    var add = false;
                    foreach (var content in p.ContentNodes)
                    {
                        foreach (var component in content.ContentNode.Components)
                        {
                            if (component.Type == "images")
                            {
                                add = true;
                            }
                        }
                    }
                    
                    // Comparing names excludes the shown poi itself, since its distance to itself
                    // is 0.
                    if (add && poi.Name != p.Name)
                    {
                        pois.Add(p);
                    }
                }
            }

            if (pois != null)
            {
                mRecyclerView = new RecyclerView(this);
                try
                {
                    // Disabling nested scrolling lets the list scroll together with the
                    // surrounding page instead of on its own.
                    mRecyclerView.NestedScrollingEnabled = false;
                }
                catch (Exception e)
                {
                    // need android 5+
                }

                // The layout manager gets the current activity as its context, while the
                // RecyclerView itself uses this activity.
                mLayoutManager = new LinearLayoutManager(CrossCurrentActivity.Current.Activity, LinearLayoutManager.Vertical, false);
                mRecyclerView.SetLayoutManager(mLayoutManager);

                mAdapter = new DiscoverAlbumAdapter(pois);
                mAdapter.ItemClick += OnItemClick;
                mRecyclerView.SetAdapter(mAdapter);
                
            }
        }

        /// <summary>
        /// Opens another detail screen for the tapped nearby poi, passing its id as a string to
        /// match how OnCreate parses it, plus a "Discover" extra.
        /// </summary>
        void OnItemClick(object sender, int position){
            if (pois != null)
            {
                var activity = new Intent(this, typeof(DetailActivity));
                activity.PutExtra("ID", pois[position].Id.ToString());
                activity.PutExtra("Discover", "true");
                // NewTask starts the detail screen with the new-task flag; it does not finish this
                // activity.
                activity.SetFlags(ActivityFlags.NewTask);
                StartActivity(activity);
            }
        }

        /// <summary>
        /// Builds the whole page. Steps run in order because later parts read what earlier parts
        /// set: the content scan fills url, icons, abouts and the nodes, and the view code then
        /// reads them.
        /// </summary>
        private void GetDetail() {
            List<string> abouts = new List<string>();
            List<Icon> icons = new List<Icon>();

            addressLayout = new LinearLayout(CrossCurrentActivity.Current.Activity);
            addressLayout.Orientation = Orientation.Vertical;
            attribute = new Attributes();

            // Opens the Realm for the language in Settings; every later query in this activity,
            // including the favorite write, uses this instance.
            realm = Manager.GetRealm(Settings.Language);
            
            // First throws if no poi has this id, for example when id is still 0 after a failed
            // parse; this call is not inside a try block.
            poi = realm.All<Pois>().Where(d => d.Id == this.id).First();

			// Reset here so the content scan below and the fallback can tell whether an image was
			// found.
			url = "";

            List<Category> categories = realm.All<Category>().ToList();
            // The category must exist as well; First throws if no category matches the poi's
            // CategoryId.
            Category category = (from Category d in categories where d.Id == this.poi.CategoryId select d).First();
            
            // Any exception during the scan or the fallback is swallowed; whatever was collected
            // before it is kept and the page is built from that.
            try
            {
                foreach (ContentNodes content in poi.ContentNodes)
                {
                    // Nodes are sorted by exact name: the route node and the accessibility node,
                    // which matches either of its two spellings, are only stored for the buttons,
                    // and only the remaining nodes add text, images, icons or venue data.
                    if (content.ContentNode.Name == "Wegbeschreibung")
                    {
                        routeNode = content.ContentNode;
                    }
                    else if (content.ContentNode.Name == "Barrierefreie Informationen" || content.ContentNode.Name == "Barrierefreie Information")
                    {
                        accessNode = content.ContentNode;
                    }
                    else
                    {
                        foreach (Component component in content.ContentNode.Components)
                        {

                            // Headlines and texts go into abouts in the order they are met, with
                            // HTML tags stripped and entities decoded; only the first entry is
                            // shown later.
                            if (!String.IsNullOrEmpty(component.Attributes.Headline))
                            {
                                abouts.Add(HttpUtility.HtmlDecode(HTMLRemoval.StripTagsRegex(component.Attributes.Headline)));
                            }

                            if (!String.IsNullOrEmpty(component.Attributes.Text))
                            {
                                abouts.Add(HttpUtility.HtmlDecode(HTMLRemoval.StripTagsRegex(component.Attributes.Text)));
                            }

                            // Each "images" component that has images overwrites url and
                            // imageCopyright, so the last such component in the last node wins.
                            if (component.Type == "images")
                            {
                                if (component.Attributes.Images.Count() > 0)
                                {
                                    if (component.Attributes.Images != null)
                                    {
                                        imageCopyright = component.Attributes.Images.First().Copyright;
                                        url = GlobalSettings.BrateVelUrl + component.Attributes.Images.First().Url;
                                    }
                                }
                            }

                            if (component.Type == "icon")
                            {
                                iconNode = content.ContentNode;
                                IList<Icon> iconList = component.Attributes.Icons;
                                // Icons are collected across all icon components, skipping entries
                                // with no Icon128 value and any whose Icon128 is already in the
                                // list, so each icon appears once in the order first met.
                                foreach (Icon icon in iconList)
                                {
                                    var icon128 = icon.Icon128;
                                    if (!String.IsNullOrEmpty(icon128))
                                    {

                                        var isNewIcon = true;
                                        foreach (Icon i in icons)
                                        {
                                            if (i.Icon128 == icon.Icon128)
                                            {
                                                isNewIcon = false;
                                            }
                                        }

                                        if (isNewIcon)
                                        {
                                            icons.Add(icon);
                                        }
                                    }
                                }
                            }

                            // The last "venue" component replaces the empty default Attributes,
                            // and it supplies the address, phone, website and opening hours.
                            if (component.Type == "venue")
                            {
                                attribute = component.Attributes;
                            }
                        }
                    }
                }

                // Fallback when no regular node had an image: takes the first image of the last
                // component in the poi's first content node. If that path has no image, the
                // exception lands in the empty catch and url stays empty.
                if (String.IsNullOrEmpty(url)) {
                        url = GlobalSettings.BrateVelUrl + poi.ContentNodes
                            .First().ContentNode.Components
                            .Last().Attributes.Images.First().Url;
                }
            }
            catch (Exception) {
            }

            // Holds every part below the category card; it is added to the root layout only at the
            // very end, after the nearby list.
            LinearLayout textLayout = new LinearLayout(CrossCurrentActivity.Current.Activity);
            textLayout.Orientation = Orientation.Vertical;
            textLayout.SetPadding(40, 10, 40, 10);
            textLayout.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

            iconLayout = new LinearLayout(CrossCurrentActivity.Current.Activity);
            iconLayout.Orientation = Orientation.Horizontal;
            iconLayout.SetPadding(0, 10, 0, 10);

            imageView = new ImageView(this);
            imageView.SetPadding(0, 0, 0, 0);
            // The header image view is added only when an image address exists, but
            // OnConfigurationChanged still reads imageView, which is always created here.
            if (!String.IsNullOrEmpty(url))
            {
                var filename = FileHelper.GetImageFilename(url);
                File imageFile = new File(cw.GetDir("imgDir", FileCreationMode.Private), filename + ".png");


                // Loads the locally cached file under the private "imgDir" folder rather than the
                // remote url, using the same name derivation as OnConfigurationChanged.
                Picasso.With(CrossCurrentActivity.Current.Activity)
                        .Load(imageFile)
                        .MemoryPolicy(MemoryPolicy.NoCache)
                        .Transform(new CropTransformation())
                        .Placeholder(Resource.Drawable.placeholder)
                        .Into(imageView);

                layout.AddView(imageView);
            }

            TextView imageCopyrightView = ContentHelper.GetTextSingle(this, "©"+imageCopyright, Color.Gray);
            imageCopyrightView.TextSize = 10;
            imageCopyrightView.SetPadding(0, 0, 40, 0);
            imageCopyrightView.Gravity = GravityFlags.Right;
            layout.AddView(imageCopyrightView);

            // Routen
            List<Route> routes = realm.All<Route>().ToList();
            // Builds a single line of route short names for every route that lists this poi,
            // recording each name's start, end and color in three lists that share one index.
            string pRoutes = "";
            List<int> starts = new List<int>();
            List<int> ends = new List<int>();
            List<string> colors = new List<string>();
            SpannableString span = new SpannableString("");

            foreach (Route route in routes)
            {
                foreach (PoiId pId in route.PoiIds)
                {
                    if (pId.Id == poi.Id)
                    {
                        // Offsets are taken before and after appending the name, so each span
                        // covers exactly one name. For routes "R1" and "B", pRoutes becomes "R1 /
                        // B / ", starts [0, 5], ends [2, 6].
                        starts.Add(pRoutes.Length);
                        
                        pRoutes += route.ShortName;
                        
                        ends.Add(pRoutes.Length);

                        pRoutes += " / ";

                        colors.Add(route.Color);

                    }
                }
            }

            // Cuts the last two characters of the trailing " / ", which leaves a trailing space:
            // "R1 / B / " becomes "R1 / B ". The spans are built on this string.
            if (!String.IsNullOrEmpty(pRoutes)) {
                pRoutes = pRoutes.Substring(0, pRoutes.Length - 2);

                span = new SpannableString(pRoutes);
                
                for (var i = 0; i < starts.Count; i++)
                {
                    // Route colors are stored as hex without a leading hash, so "#" is prefixed
                    // before parsing; each color applies only to its own name.
                    span.SetSpan(new ForegroundColorSpan(Color.ParseColor("#" + colors.ElementAt(i))), starts.ElementAt(i), ends.ElementAt(i), SpanTypes.ExclusiveExclusive);
                }
                // Trims the plain string again, but the view ends up showing the span built above,
                // because SetText replaces the text passed to GetTextSingle.
                pRoutes = pRoutes.Substring(0, pRoutes.Length - 2);

                TextView pRoutesView = ContentHelper.GetTextSingle(this, pRoutes, Color.Gray);
				pRoutesView.SetPadding(40, 0, 10, 0);
				pRoutesView.Gravity = GravityFlags.Left;
                
				pRoutesView.SetText(span, TextView.BufferType.Spannable);
			
				layout.AddView(pRoutesView);            
            }

            RelativeLayout categoryCard = new RelativeLayout(this);
            categoryCard.SetPadding(20, 10, 20, 10);
            // The card background always uses colorCat_Culture, whatever the poi's category.
            categoryCard.SetBackgroundColor(new Color(ContextCompat.GetColor(this, Resource.Color.colorCat_Culture)));
            RelativeLayout.LayoutParams catlayoutParamsLeft = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.WrapContent, RelativeLayout.LayoutParams.WrapContent);
            catlayoutParamsLeft.AddRule(LayoutRules.AlignParentLeft);

            LinearLayout categoryLabel = new LinearLayout(this);
            ImageView categoryLogo = ContentHelper.GetPicassoImage(this, category.Image.Url, ".png", 0, 80);
			categoryLogo.LayoutParameters = catlayoutParamsLeft;
            categoryLabel.AddView(categoryLogo);

            TextView headlineView = ContentHelper.GetTextSingle(this, category.Name, new Color(ContextCompat.GetColor(this, Resource.Color.colorLightLight)), null);
            headlineView.LayoutParameters = catlayoutParamsLeft;
            categoryLabel.AddView(headlineView);

            categoryCard.AddView(categoryLabel);

            StarButton favoriteButton = new StarButton(CrossCurrentActivity.Current.Activity);
            // A fixed 100 by 95 pixel star button pinned to the right edge of the card, across
            // from the category logo and name on the left.
            var buttonParams = new RelativeLayout.LayoutParams(100, 95);
            buttonParams.AddRule(LayoutRules.AlignParentRight);
            favoriteButton.LayoutParameters = buttonParams;
            favoriteButton.SetBackgroundColor(Color.Transparent);

            // The star starts from the stored Favorite flag and is redrawn to show that state.
            favoriteButton.Selected = poi.Favorite;
            favoriteButton.Invalidate();
            // Each tap sets Settings.ReloadData to false, flips Favorite inside a Realm write
            // transaction, then mirrors the stored value on the star. The poi object may only be
            // changed inside realm.Write.
            favoriteButton.Click += (sender, e) =>
            {
                Settings.ReloadData = false;
                RunOnUiThread(() =>
                {
                    realm.Write(() =>
                    {
                        poi.Favorite = !poi.Favorite;
                    });

                    favoriteButton.Selected = poi.Favorite;
                    favoriteButton.Invalidate();
                });
            };

            categoryCard.AddView(favoriteButton);

            layout.AddView(categoryCard);

            // The title comes from the first content node; FirstOrDefault returns null if the poi
            // has none, and reading ContentNode from it then throws.
            textLayout.AddView(ContentHelper.GetHeadline1(this, poi.ContentNodes.FirstOrDefault().ContentNode.Title));

            string nameOfRoutes = "";
            // Joins the short names of the routes listed on the poi, each followed by a space;
            // each lookup queries the Realm again by route id.
            foreach (RouteId routeId in poi.RouteIds)
            {
                var route = realm.All<Route>().FirstOrDefault(r => r.Id == routeId.routeId);
                nameOfRoutes += route.ShortName + " ";
            } 

            string about = "";
            try {
                // First throws on an empty list; the catch only logs the message and leaves about
                // empty, so no text is added.
                about = abouts.First();
            } catch (Exception e){
                System.Console.WriteLine(e.Message);
            }
            if (!String.IsNullOrEmpty(about))
            {
                // The about text was already stripped of tags and decoded when it was collected,
                // so it is shown as it is.
                textLayout.AddView(ContentHelper.GetTextMulti(this, about));
                abouts.Remove(abouts.First());
            }

            foreach (Icon item in icons)
            {

                // Icons are loaded from the private image folder under a FileHelper name, and
                // tapping one shows its description in German or English depending on
                // Settings.Language.
                ImageView imageView = new ImageView(this);
                imageView.SetPadding(0, 0, 10, 0);

                var filename = FileHelper.GetIconFilename(item.Icon128);
                File imageFile = new File(cw.GetDir("imgDir", FileCreationMode.Private), filename);

                // Screen metrics are read once, the first time an icon needs them, unless a
                // configuration change already filled them.
                if(width == 0) {
                    DisplayMetrics displaymetrics = new DisplayMetrics();
                    CrossCurrentActivity.Current.Activity.WindowManager.DefaultDisplay.GetMetrics(displaymetrics);
                    width = displaymetrics.WidthPixels;
                    height = displaymetrics.HeightPixels;
                }

                // Icon height is 15% of the screen width, capped at 100 pixels: 480 pixels gives
                // 72, and 1080 gives 162, which is cut to 100.
                var iwidth = (int)((width) * 0.15);
                if (iwidth > 100)
                {
                    iwidth = 100;
                }

                Picasso.With(CrossCurrentActivity.Current.Activity)
                    .Load(imageFile)
                    .MemoryPolicy(MemoryPolicy.NoCache)
                    .Transform(new HeightTransformation(iwidth))
                    .Placeholder(Resource.Drawable.placeholder)
                    .Into(imageView);

                imageView.Click += (sender, e) => {
                    if (Settings.Language == "de")
                    {
                        Acr.UserDialogs.UserDialogs.Instance.Alert(item.Description, null, "Ok");
                    }
                    else
                    {
                        Acr.UserDialogs.UserDialogs.Instance.Alert(item.DescriptionEn, null, "Ok");
                    }
                };

                iconLayout.AddView(imageView);
            }
            iconLayout.SetGravity(GravityFlags.CenterVertical);

            textLayout.AddView(iconLayout);
            textLayout.AddView(ContentHelper.GetSpacer(this));
            
            // The accessibility button is always shown, but its handler only opens a screen when
            // an accessibility node was found.
            var button = ContentHelper.GetButton(this, ContentHelper.GetString("img_dsft_1"), null);
            button.Click += AccessibilityButton_Click;
            textLayout.AddView(button);

            textLayout.AddView(ContentHelper.GetSpacer(this));

            // The contact block is filled only with the venue fields that are not empty, and it is
            // added even if it stays empty.
            if (!String.IsNullOrEmpty(attribute.Address))
            {
                
                LinearLayout addressView = new LinearLayout(CrossCurrentActivity.Current.Activity);
                addressView.Orientation = Orientation.Horizontal;
                addressView.SetGravity(GravityFlags.Start);
                addressView.DividerPadding = 20;
                addressView.SetPadding(0, 20, 0, 20);

                ImageView imageView = new ImageView(this);
                imageView.SetPadding(0, 0, 0, 20);
                imageView.LayoutParameters = new LinearLayout.LayoutParams(80, 80);
                imageView.SetImageResource(Resource.Drawable.ic_location_black);
                addressView.AddView(imageView);

                LinearLayout addressDetailsView = new LinearLayout(CrossCurrentActivity.Current.Activity);
                addressDetailsView.Orientation = Orientation.Vertical;

                TextView textViewStreet = new Grantland.Widget.AutofitTextView(this);
                textViewStreet.SetPadding(20, 0, 20, 0);
                textViewStreet.Text = attribute.Address;
                textViewStreet.SetTextColor(Color.Black);
                addressDetailsView.AddView(textViewStreet);

                // City goes on a second line, with the zip code in front when one exists, for
                // example "12345 City".
                if (!String.IsNullOrEmpty(attribute.City))
                {
                    TextView textView = new Grantland.Widget.AutofitTextView(this);
                    textView.SetPadding(20, 0, 20, 0);
                    textView.Text =  attribute.City;
                    if (!String.IsNullOrEmpty(attribute.Zipcode)) 
                    {
						textView.Text = attribute.Zipcode + " " + textView.Text;
                    }
                    textView.SetTextColor(Color.Black);
                    addressDetailsView.AddView(textView);
                }
                addressView.AddView(addressDetailsView);

                addressLayout.AddView(addressView);

                // The map and directions buttons are added only when there is both an address and
                // a route node.
                if (routeNode != null)
                {
                    Button mapView = ContentHelper.GetButton(this, ContentHelper.GetString("onmap"), null);
                    mapView.Click += MapButton_Click;
                    addressLayout.AddView(mapView);

                    addressLayout.AddView(ContentHelper.GetSpacer(this));
                    
                    Button directionsButton = ContentHelper.GetButton(this, ContentHelper.GetString("directions_button"), null);
                    directionsButton.Click += RouteButton_Click;
                    addressLayout.AddView(directionsButton);
                    addressLayout.AddView(ContentHelper.GetSpacer(this));
                }
            }

            if (!String.IsNullOrEmpty(attribute.Phone))
            {
                LinearLayout phoneView = new LinearLayout(CrossCurrentActivity.Current.Activity);
                phoneView.Orientation = Orientation.Horizontal;
                phoneView.SetGravity(GravityFlags.Start);
                phoneView.DividerPadding = 20;
                phoneView.SetPadding(0, 20, 0, 20);

                ImageView imageView = new ImageView(this);
                imageView.SetPadding(0, 0, 0, 20);
                imageView.LayoutParameters = new LinearLayout.LayoutParams(80, 80);
                imageView.SetImageResource(Resource.Drawable.ic_phone_black);
                phoneView.AddView(imageView);

                TextView textView = new Grantland.Widget.AutofitTextView(this);
                textView.SetPadding(20, 0, 20, 0);
                textView.Text = attribute.Phone;
                textView.SetTextColor(Color.Black);
                phoneView.AddView(textView);

                // Tapping the number asks for confirmation first and only calls
                // FeatureService.Call after the positive answer.
                textView.Click += (sender, e) =>
                {
                    var dialog = new Android.App.AlertDialog.Builder(this);
                    dialog.SetTitle(ContentHelper.GetString("attention"));
                    dialog.SetMessage(ContentHelper.GetString("call") + " " + attribute.Phone);
                    dialog.SetPositiveButton(ContentHelper.GetString("yes"), (senderAlert, args) =>
                    {
                        FeatureService.Call(attribute.Phone);
                    });
                    dialog.SetNegativeButton(ContentHelper.GetString("no"), (senderAlert, args) =>
                    {
                        return;
                    });
                    Dialog d = dialog.Create();
                    d.Show();

                };

                addressLayout.AddView(phoneView);
            }

            if (!String.IsNullOrEmpty(attribute.Website))
            {
                LinearLayout websiteView = new LinearLayout(CrossCurrentActivity.Current.Activity);
                websiteView.Orientation = Orientation.Horizontal;
                websiteView.SetGravity(GravityFlags.Start);
                websiteView.DividerPadding = 20;
                websiteView.SetPadding(0, 20, 0, 20);
                // Connectivity is checked when the row is tapped, not when it is built; offline,
                // an alert is shown instead of opening the web view.
                websiteView.Click += (sender, e) => {
                    if (Plugin.Connectivity.CrossConnectivity.Current.IsConnected)
                    {
                        var activity = new Intent(this, typeof(WebViewActivity));
                        activity.PutExtra("URL", attribute.Website);
                        activity.PutExtra("Title", " ");
                        StartActivity(activity);
                    }
                    else
                    {
                        Acr.UserDialogs.UserDialogs.Instance.Alert(ContentHelper.GetString("internet_alert_message"), ContentHelper.GetString("internet_alert_title"), ContentHelper.GetString("internet_alert_positive"));
                    }
                };

                ImageView imageView = new ImageView(this);
                imageView.SetPadding(0, 0, 0, 20);
                imageView.LayoutParameters = new LinearLayout.LayoutParams(80, 80);
                imageView.SetImageResource(Resource.Drawable.ic_language_black);
                websiteView.AddView(imageView);

                TextView textView = new Grantland.Widget.AutofitTextView(this);
                textView.SetPadding(20, 0, 20, 0);
                textView.Text = attribute.Website;
                textView.SetTextColor(Color.Black);
                websiteView.AddView(textView);

                addressLayout.AddView(websiteView);
            }
            if (!String.IsNullOrEmpty(attribute.OpeningHours))
            {
                LinearLayout timeView = new LinearLayout(CrossCurrentActivity.Current.Activity);
                timeView.Orientation = Orientation.Horizontal;
                timeView.SetGravity(GravityFlags.Start);
                timeView.DividerPadding = 20;
                timeView.SetPadding(0, 20, 0, 20);

                ImageView imageView = new ImageView(this);
                imageView.SetPadding(0, 0, 0, 20);
                imageView.LayoutParameters = new LinearLayout.LayoutParams(80, 80);
                imageView.SetImageResource(Resource.Drawable.ic_access_time_black);
                timeView.AddView(imageView);

                TextView textView = new Grantland.Widget.AutofitTextView(this);
                textView.SetPadding(20, 0, 20, 0);
                // Opening hours may contain HTML, so tags are stripped and entities decoded, as
                // with the about texts.
                textView.Text = HttpUtility.HtmlDecode(HTMLRemoval.StripTagsRegex(attribute.OpeningHours));
                textView.SetTextColor(Color.Black);
                timeView.AddView(textView);

                addressLayout.AddView(timeView);

            }
            addressLayout.SetBackgroundColor(new Color(Android.Support.V4.Content.ContextCompat.GetColor(this, Resource.Color.colorMidLight)));
            addressLayout.SetPadding(40, 20, 40, 20);
            textLayout.AddView(addressLayout);
            
            // Must run after poi and realm are set above; it assigns mRecyclerView, which is added
            // to the page just below.
            SetupRecyclerView();

            LinearLayout surroundingLayout = new LinearLayout(this);
            surroundingLayout.Orientation = Orientation.Vertical;
            surroundingLayout.SetPadding(0, 20, 0, 20);
            surroundingLayout.AddView(ContentHelper.GetSpacer(this));
            surroundingLayout.AddView(ContentHelper.GetHeadline3(this, ContentHelper.GetString("nearby")));
            surroundingLayout.AddView(mRecyclerView);

            textLayout.AddView(surroundingLayout);
            layout.AddView(textLayout);
        }

        /// <summary>
        /// Does not pass extras; it sets flags in Settings and restarts the home activity's own
        /// intent with ClearTop, so that activity is brought to the front and the activities above
        /// it, including this one, are finished.
        /// </summary>
        void MapButton_Click(object sender, EventArgs e)
        {            
            Settings.OpenMap = true;
            Settings.SelectedMarkerName = poi.Name;
            Intent closeDetailIntent = Settings.HomeActivity.Intent;
            closeDetailIntent.AddFlags(ActivityFlags.ClearTop);
            StartActivity(closeDetailIntent);
        }

        void RouteButton_Click(object sender, EventArgs e)
        {
            // Opens the route screen with the poi id, a fixed "Wegbeschreibung" title and the
            // route node's Uuid; without a route node the button is never added.
            if (routeNode != null)
            {
                var activity = new Intent(CrossCurrentActivity.Current.Activity, typeof(RouteActivity));
                activity.PutExtra("ID", poi.Id.ToString());
                activity.PutExtra("Title", "Wegbeschreibung");
                activity.PutExtra("UUID", routeNode.Uuid);
                StartActivity(activity);
            }
        }

        void AccessibilityButton_Click(object sender, EventArgs e)
        {
            // Without an accessibility node the tap does nothing; with one, the icon node's Uuid
            // is passed as well when present.
            if (accessNode != null)
            {
                var activity = new Intent(CrossCurrentActivity.Current.Activity, typeof(AccessibilityActivity));
                activity.PutExtra("Title", "Barrierefreiheit");
                activity.PutExtra("UUID", accessNode.Uuid);
                activity.SetFlags(ActivityFlags.NewTask);
                if(iconNode != null){
                    activity.PutExtra("IconUUID", iconNode.Uuid);
                }
                StartActivity(activity);
            }
        }

        /// <summary>
        /// Must run after the content view is set, because it finds the toolbar in the inflated
        /// layout and makes it the support action bar with an up button.
        /// </summary>
        private void SetupToolbar() {
            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
        }
        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            switch (item.ItemId)
            {
                // The up arrow in the toolbar behaves like the back button and finishes this
                // activity.
                case Android.Resource.Id.Home:
                    OnBackPressed();
                    break;
            }
            return base.OnOptionsItemSelected(item);
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();
            // Asks the .NET runtime for a full collection when Android reports low memory.
            System.GC.Collect();
        }

        /// <summary>
        /// After base teardown, disposes the root layout and this activity's managed wrapper, then
        /// forces a generation 0 and a full collection.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();

            layout.Dispose();

            Dispose();

            GC.Collect(0);
            GC.Collect(GC.MaxGeneration);
        }
    }
}
