/*
 * Decides at launch which screen the app opens. On each resume it clears the selected route. It
 * then goes to the home screen only when a download flag is stored, the route image check passes
 * and the NotUpdateTo11 setting is off, building icons first if none are stored. Any other
 * outcome, including an exception, opens the welcome screen. The image check reads routes from the
 * realm for the current language and looks for a saved PNG in the private imgDir directory.
 */
using System;
using System.Runtime;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using System.IO;
using Android.Content.PM;
using System.Linq;
using static Android.Support.V7.App.AppCompatDelegate;
using Plugin.CurrentActivity;

namespace cyteTia.Droid
{
    [Activity(Theme = "@style/MyTheme.Splash", MainLauncher = true, NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashActivity : AppCompatActivity
    {
       
        public override void OnCreate(Bundle bundle, PersistableBundle persistentState)
        {
            base.OnCreate(bundle, persistentState);
        }
        protected override async void OnResume()
        {
            base.OnResume();
            // Runs on every resume, so each return to this screen starts with route id 0 selected.
            Settings.SelectedRouteId = 0;
            try
            {
                // The conditions are evaluated left to right, so the realm and file check runs
                // only after the download flag is found.
                if (IsDownloaded() && CheckFiles() && !Settings.NotUpdateTo11)
                {
                    if(Settings.Icons == null || Settings.Icons.Count == 0)
                    {
                        await FileHelper.CreateIcons();
                    }
                    StartActivity(new Intent(Application.Context, typeof(HomeView)));
                }
                else
                {
                    //give the user options
                    Intent intent = new Intent(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity, typeof(WelcomeActivity));
                    StartActivity(intent);
                }
            }
            catch (Exception)
            {
                // A failed check gives the user the welcome screen's options as well.
                StartActivity(new Intent(Application.Context, typeof(WelcomeActivity)));
            }
        }

        /// <summary>
        /// Returns whether the image file exists for the first route whose image URL is non-empty;
        /// later routes are not examined. Returns false when no routes load, the list is empty, or
        /// no route has an image URL.
        /// </summary>
        private bool CheckFiles()
        {
            System.Collections.Generic.List<Route> routes = null;
            try {
                Realms.Realm _realm = Manager.GetRealm(Settings.Language);
                routes = _realm.All<Route>().ToList();
            }
            catch (Exception ex)
            {
            }
            if (routes != null)
            {
                foreach (var route in routes)
                {
                    if(!string.IsNullOrEmpty(route.Image.Url))
                    {
                        //check path of the images
                        ContextWrapper cw = new ContextWrapper(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity);
                        // path to /data/data/yourapp/app_imgDir
                        Java.IO.File directory = cw.GetDir("imgDir", FileCreationMode.Private);
                        Java.IO.File mypath = new Java.IO.File(directory, FileHelper.GetImageFilename(route.Image.Url) + ".png");

                        return File.Exists(mypath.AbsolutePath);
                    }
                } 
            }
            return false;
        }
       
        /// <summary>
        /// True only when the "MyApp" shared preferences hold the string "1" under "Downloaded"; a
        /// missing key or any exception gives false.
        /// </summary>
        private bool IsDownloaded()
        {
            try
            {
                ISharedPreferences prefs = Application.Context.GetSharedPreferences("MyApp", FileCreationMode.Private);
                var downloaded = prefs.GetString("Downloaded", null);
                if (!string.IsNullOrEmpty(downloaded) && downloaded == "1")
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
            }
            return false;
        }
    }
}
