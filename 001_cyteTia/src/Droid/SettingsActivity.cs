/*
 * Runs the settings screen. Each control is bound once in OnCreate and writes its choice straight
 * into Settings. The data button runs WelcomeActivity.DownloadProject again and shows its outcome.
 * The map button passes this activity to WelcomeActivity.DownloadMap as the offline-region
 * callback, so OnCreate(OfflineRegion) and OnError below receive the result. A language change
 * restarts the task at the home screen so that every screen is built again in the new language.
 */
using System.Globalization;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Mapbox.Offline;

namespace cyteTia.Droid
{
    /// <summary>
    /// Settings (extras Detail and Title): the app's language, whether the app guide opens on
    /// start, and downloading the data and the offline map again.
    /// </summary>
    [Activity(Label = "", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class SettingsActivity : BaseActivity, OfflineManager.ICreateOfflineRegionCallback
    {
        /// <summary>
        /// Public fields, assigned in OnCreate and null before it; OnError writes to
        /// StatusLabelMap.
        /// </summary>
        public ProgressBar ProgressMap;
        public TextView StatusLabelMap;
        TextView statusLabel;

        protected override int LayoutResource => Resource.Layout.activity_settings;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetSupportActionBar(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar));
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.Title = ContentHelper.GetString("settings");

            ProgressMap = FindViewById<ProgressBar>(Resource.Id.progressMap);
            StatusLabelMap = FindViewById<TextView>(Resource.Id.statusLabelMap);
            statusLabel = FindViewById<TextView>(Resource.Id.statusLabel);

            FindViewById<TextView>(Resource.Id.languageLabel).Text = ContentHelper.GetString("langtext");
            var english = FindViewById<Button>(Resource.Id.languageEnglish);
            english.Text = ContentHelper.GetString("English");
            english.Click += (sender, e) => SetLanguage("en");
            var german = FindViewById<Button>(Resource.Id.languageGerman);
            german.Text = ContentHelper.GetString("German");
            german.Click += (sender, e) => SetLanguage("de");

            var appGuide = FindViewById<Switch>(Resource.Id.appGuideSwitch);
            appGuide.Text = ContentHelper.GetString("showappguide");
            appGuide.Checked = Settings.OpenAppGuide;
            appGuide.CheckedChange += (sender, e) => Settings.OpenAppGuide = e.IsChecked;

            var download = FindViewById<Button>(Resource.Id.downloadButton);
            download.Text = ContentHelper.GetString("downloaddataagain");
            download.Click += async (sender, e) =>
            {
                // The loading text shows while the download runs. The awaited result then picks
                // either the success text or the no-connection text.
                statusLabel.Text = ContentHelper.GetString("load");
                statusLabel.Text = ContentHelper.GetString(await WelcomeActivity.DownloadProject() ? "updatesuccessful" : "noconnectiontoserver");
            };

            var downloadMap = FindViewById<Button>(Resource.Id.downloadMapButton);
            downloadMap.Text = ContentHelper.GetString("downloadmap");
            downloadMap.Click += (sender, e) => WelcomeActivity.DownloadMap(this);
        }

        /// <summary>
        /// Stores the language and opens the home screen again in it.
        /// </summary>
        void SetLanguage(string language)
        {
            Settings.Language = language;
            // The language is stored in both Settings and GlobalSettings.Lang. The UI culture is
            // set before the restart so that the new screens read their texts in this language.
            GlobalSettings.Lang = language;
            L10n.SetLocale(new CultureInfo(language));
            var intent = new Intent(this, typeof(HomeView));
            // ClearTask together with NewTask removes every screen of the task, this one included,
            // so back cannot return to screens built in the old language.
            intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
            StartActivity(intent);
        }

        public void OnCreate(OfflineRegion region)
        {
            // The observer is attached before the region is set active, so it is in place when the
            // download starts.
            region.SetObserver(new MyOfflineRegionObserver());
            region.SetDownloadState(OfflineRegion.StateActive);
        }

        public void OnError(string error)
        {
            // Only the map status label changes; the progress bar is left as it is.
            StatusLabelMap.Text = ContentHelper.GetString("errorloadingmap");
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The toolbar's up arrow behaves like the back button.
            if (item.ItemId == Android.Resource.Id.Home) OnBackPressed();
            return base.OnOptionsItemSelected(item);
        }
    }
}
