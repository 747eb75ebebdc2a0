/*
 * Hosts a paged tutorial: a ViewPager fed by TestFragmentAdapter, a CirclePageIndicator bound to
 * it, and a toolbar whose Up button closes the screen. Creating the activity sets
 * Settings.OpenOnStart to false. Orientation and screen-size changes are declared as handled by
 * the activity, so rotating does not recreate it. OnConfigurationChanged tells the adapter its
 * data changed instead. GetScreenOrientation maps the display rotation and current dimensions to a
 * ScreenOrientation value.
 */
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using cyteTia.Fragments;
using cyteTia.Droid;
using Android.App;

namespace cyteTia.Droid
{
    /// <summary>
    /// Because these config changes are listed, Android calls OnConfigurationChanged on rotation
    /// instead of rebuilding the activity and its pager.
    /// </summary>
    [Activity(Label = "", ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize)]
    public class TutorialActivity : BaseActivity
    {
        public cyteTia.Fragments.TestFragmentAdapter mAdapter;
        public ViewPager mPager;
        public PageIndicator mIndicator;
        private Android.Support.V7.Widget.Toolbar toolbar;

        /// <summary>
        /// Returns the same layout that OnCreate passes to SetContentView.
        /// </summary>
        protected override int LayoutResource
        {
            get { return Resource.Layout.activity_tutorial; }
        }

        /// <summary>
        /// Finish is called explicitly before the base handling. The toolbar's Up button also comes
        /// through here.
        /// </summary>
        public override void OnBackPressed()
        {
            Finish();
            base.OnBackPressed();
        }

        /// <summary>
        /// Infers the device's natural orientation from the current rotation and size. A display
        /// that is taller than wide at 0/180, or wider than tall at 90/270, is natural portrait;
        /// anything else, including a square display, is treated as natural landscape. Example: a
        /// phone at Rotation90 reporting 1920x1080 takes the first branch and returns Landscape. A
        /// tablet at Rotation90 reporting 800x1280 takes the second branch and returns Portrait.
        /// </summary>
        public ScreenOrientation GetScreenOrientation()
        {
            SurfaceOrientation rotation = WindowManager.DefaultDisplay.Rotation;
            DisplayMetrics dm = new DisplayMetrics();
            WindowManager.DefaultDisplay.GetMetrics(dm);
            int width = dm.WidthPixels;
            int height = dm.HeightPixels;
            ScreenOrientation orientation;
            // if the device's natural orientation is portrait:
            if ((rotation == SurfaceOrientation.Rotation0
                    || rotation == SurfaceOrientation.Rotation180) && height > width
                || (rotation == SurfaceOrientation.Rotation90
                        || rotation == SurfaceOrientation.Rotation270) && width > height)
            {
                switch (rotation)
                {
                    case SurfaceOrientation.Rotation0:
                        orientation = ScreenOrientation.Portrait;
                        break;
                    case SurfaceOrientation.Rotation90:
                        orientation = ScreenOrientation.Landscape;
                        break;
                    case SurfaceOrientation.Rotation180:
                        orientation = ScreenOrientation.ReversePortrait;
                        break;
                    case SurfaceOrientation.Rotation270:
                        orientation = ScreenOrientation.ReverseLandscape;
                        break;
                    default:
                        orientation = ScreenOrientation.Portrait;
                        break;
                }
            }
            else
            {
                // if the device's natural orientation is landscape or if the device
                // is square:
                switch (rotation)
                {
                    case SurfaceOrientation.Rotation0:
                        orientation = ScreenOrientation.Landscape;
                        break;
                    case SurfaceOrientation.Rotation90:
                        orientation = ScreenOrientation.Portrait;
                        break;
                    case SurfaceOrientation.Rotation180:
                        orientation = ScreenOrientation.ReverseLandscape;
                        break;
                    case SurfaceOrientation.Rotation270:
                        orientation = ScreenOrientation.ReversePortrait;
                        break;
                    default:
                        orientation = ScreenOrientation.Landscape;
                        break;
                }
            }

            return orientation;
        }

        /// <summary>
        /// Order matters here. The layout is set before any FindViewById, the toolbar is installed
        /// before SupportActionBar is used, and the pager gets its adapter before it is attached to
        /// the indicator.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
			base.OnCreate(savedInstanceState);

			// The flag is set to false whenever the tutorial is created, before any view setup.
			Settings.OpenOnStart = false;

			SetContentView(Resource.Layout.activity_tutorial);

			SetupToolbar();
			mAdapter = new TestFragmentAdapter(SupportFragmentManager);
			mPager = FindViewById<ViewPager>(Resource.Id.pager);
			mPager.Adapter = mAdapter;

			// CIRCLE PAGE INDICATOR
			CirclePageIndicator indicator = FindViewById<CirclePageIndicator>(Resource.Id.indicator);
			mIndicator = indicator;
			indicator.SetViewPager(mPager);
			indicator.SetSnap(true);
        }

        public override void OnConfigurationChanged(global::Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);

			// The activity is not recreated on rotation, so the adapter is told its data changed
			// to give the pages a chance to refresh.
			mAdapter.NotifyDataSetChanged();
        }

		/// <summary>
		/// Must run after SetContentView: SupportActionBar is only available once
		/// SetSupportActionBar has installed the toolbar.
		/// </summary>
		void SetupToolbar()
		{
			toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
			SetSupportActionBar(toolbar);

			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			SupportActionBar.SetHomeButtonEnabled(true);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			switch (item.ItemId)
			{
				// The Up arrow uses the same closing path as the back key, and the base result is
				// still returned afterwards.
				case global::Android.Resource.Id.Home:
					OnBackPressed();
					break;
				default:
					break;
			}

			return base.OnOptionsItemSelected(item);
		}
	}
}
