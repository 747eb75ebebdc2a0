/*
 * Runs the first download. The button runs Download, which fetches the project through
 * DownloadProject. On success it records the download and starts DownloadMap with this activity as
 * the callback, and the map outcome arrives at OnCreate(OfflineRegion) or OnError. Both static
 * methods read the project from the store of Settings.Language, so the project must be stored
 * before the map is requested. SettingsActivity reuses them.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Mapbox.Geometry;
using Mapbox.Offline;

namespace cyteTia.Droid
{
    /// <summary>
    /// First start: downloads the city project in both languages, its images and the offline map,
    /// then offers to start. A failed download stays on this screen and says so.
    /// </summary>
    [Activity(Label = "cyteTia", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class WelcomeActivity : BaseActivity, OfflineManager.ICreateOfflineRegionCallback
    {
        /// <summary>
        /// Used both as the project name sent to the service and, as UTF-8 bytes, as the offline
        /// region's metadata.
        /// </summary>
        public const string ProjectName = "cytetia";

        public ProgressBar MainProgressBar;
        public TextView StatusLabel;
        public Button StartButton;
        Button downloadButton;

        protected override int LayoutResource => Resource.Layout.activity_welcome;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            MainProgressBar = FindViewById<ProgressBar>(Resource.Id.mainProgressBar);
            StatusLabel = FindViewById<TextView>(Resource.Id.statusLabel);
            StartButton = FindViewById<Button>(Resource.Id.startButton);
            downloadButton = FindViewById<Button>(Resource.Id.downloadButton);

            FindViewById<TextView>(Resource.Id.welcomeText).Text = ContentHelper.GetString("welcome") + "\n" + ContentHelper.GetString("downloadstext1") + "\n" + ContentHelper.GetString("downloadstext2");
            // Shows the download-size label followed by the free internal memory as FileHelper
            // reports it.
            StatusLabel.Text = ContentHelper.GetString("downloadsize") + ": " + FileHelper.GetAvailableInternalMemorySize();
            downloadButton.Text = ContentHelper.GetString("downloaddata");
            StartButton.Text = ContentHelper.GetString("startapp");

            downloadButton.Click += async (sender, e) => await Download();
            StartButton.Click += (sender, e) => StartActivity(new Intent(this, typeof(HomeView)));
        }

        async Task Download()
        {
            // The button stays disabled for the whole download, so a second tap cannot start
            // another run. It is enabled again only when the project step fails.
            downloadButton.Enabled = false;
            MainProgressBar.Visibility = ViewStates.Visible;
            StatusLabel.Text = ContentHelper.GetString("load");

            if (!await DownloadProject())
            {
                MainProgressBar.Visibility = ViewStates.Invisible;
                StatusLabel.Text = ContentHelper.GetString("noconnectiontoserver");
                downloadButton.Enabled = true;
                return;
            }

            // The "Downloaded" flag in the "MyApp" preferences records that the project download
            // finished. Commit writes it before continuing.
            var prefs = Application.Context.GetSharedPreferences("MyApp", FileCreationMode.Private);
            prefs.Edit().PutString("Downloaded", "1").Commit();
            Settings.NotUpdateTo11 = false;

            // The map result is reported through the callbacks below, not awaited, so Download
            // ends here.
            StatusLabel.Text = ContentHelper.GetString("loadingmap");
            DownloadMap(this);
        }

        /// <summary>
        /// Stores the project of both languages and the images it links to; false when the project
        /// of the app's language did not arrive.
        /// </summary>
        public static async Task<bool> DownloadProject()
        {
            var controller = new ApiController();
            await controller.GetProject(ProjectName);
            // Success is judged by reading the store of the app's language, not by the call's
            // result. If that store has no project of this language, the method returns false.
            var project = Manager.GetRealm(Settings.Language).All<Project>().FirstOrDefault(p => p.Language == Settings.Language);
            if (project == null) return false;

            try
            {
                // Collects the image URLs of routes, categories and every "images" component in
                // the places' content nodes. A missing Image gives a null URL, which the filter
                // below drops.
                var urls = project.Routes.Select(r => r.Image?.Url)
                    .Concat(project.Categories.Select(c => c.Image?.Url))
                    .Concat(project.Pois.SelectMany(p => p.ContentNodes).SelectMany(n => n.ContentNode.Components)
                        .Where(c => c.Type == "images").SelectMany(c => c.Attributes.Images).Select(i => i.Url));
                // Empty URLs are skipped, and each distinct URL is fetched once. Stored URLs are
                // relative: the server address is prefixed for the fetch, and the file is saved
                // under the name FileHelper derives from the URL.
                foreach (var url in urls.Where(u => !string.IsNullOrEmpty(u)).Distinct())
                {
                    FileHelper.Save(FileHelper.GetImageFilename(url), await FileHelper.GetImageBitmapFromUrl(GlobalSettings.BrateVelUrl + url));
                }
                var icons = project.Pois.SelectMany(p => p.ContentNodes).SelectMany(n => n.ContentNode.Components)
                    .Where(c => c.Type == "icon").SelectMany(c => c.Attributes.Icons).Select(i => i.Icon128);
                foreach (var url in icons.Where(u => !string.IsNullOrEmpty(u)).Distinct())
                {
                    // Icons are saved under their file name without its extension, unlike the
                    // images above.
                    var name = System.IO.Path.GetFileNameWithoutExtension(FileHelper.GetIconFilename(url));
                    FileHelper.Save(name, await FileHelper.GetImageBitmapFromUrl(GlobalSettings.BrateVelUrl + url));
                }
                var info = await controller.GetProjectInfos(ProjectName);
                // First throws if the info holds no project. Like any exception in this block,
                // that turns the result into false, while the project already stored stays in
                // place.
                Settings.LastUpdate = info.Projects.First().UpdatedAt;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Downloads the map of the project's area for offline use; MyOfflineRegionObserver shows
        /// the progress in the current screen.
        /// </summary>
        public static void DownloadMap(OfflineManager.ICreateOfflineRegionCallback callback)
        {
            var context = Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity;
            // First throws if no project of the app's language is stored, so a successful
            // DownloadProject must come before this call.
            var project = Manager.GetRealm(Settings.Language).All<Project>().First(p => p.Language == Settings.Language);
            var bounds = new LatLngBounds.Builder();
            // The bounds enclose the position of each place. The region covers them from zoom 10
            // to 16 at the screen's pixel density.
            foreach (var poi in project.Pois) bounds.Include(new LatLng(poi.Latitude, poi.Longitude));
            var definition = new OfflineTilePyramidRegionDefinition(GlobalSettings.MapboxStyleUrl, bounds.Build(), 10, 16, context.Resources.DisplayMetrics.Density);
            OfflineManager.GetInstance(context).CreateOfflineRegion(definition, System.Text.Encoding.UTF8.GetBytes(ProjectName), callback);
        }

        /// <summary>
        /// The observer is attached before the region is set active, so it is in place when the
        /// download starts.
        /// </summary>
        public void OnCreate(OfflineRegion region)
        {
            region.SetObserver(new MyOfflineRegionObserver());
            region.SetDownloadState(OfflineRegion.StateActive);
        }

        public void OnError(string error)
        {
            // After a map error the start button still appears, so the app can be started without
            // the offline map.
            MainProgressBar.Visibility = ViewStates.Invisible;
            StatusLabel.Text = ContentHelper.GetString("errorloadingmap");
            StartButton.Visibility = ViewStates.Visible;
        }
    }
}
