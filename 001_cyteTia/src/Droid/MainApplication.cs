/*
 * Android application object that runs once per process before any activity appears. On create it
 * starts App Center analytics and crash reporting only for package names containing "Berlin", then
 * sets up dialogs, the default font, Mapbox and the UI language kept in Settings. It also
 * registers itself for activity lifecycle callbacks, so the current-activity plugin keeps pointing
 * at the activity that was last created, started or resumed.
 */
using System;
using System.Globalization;
using Acr.UserDialogs;
using Android.App;
using Android.Runtime;
using Calligraphy;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Mapbox;
using Mapbox.Annotations;
using Plugin.CurrentActivity;

namespace cyteTia.Droid {
    [Application]
    public class MainApplication : Application, Application.IActivityLifecycleCallbacks
    {

        /// <summary>
        /// Xamarin needs this constructor to wrap the Java-side instance; it only passes the handle
        /// and ownership to the base class.
        /// </summary>
        public MainApplication (IntPtr handle, JniHandleOwnership transer) : base (handle, transer) {}

        public override void OnCreate(){
            base.OnCreate ();
            // Registering before any activity exists means the first activity's callbacks already
            // reach this object.
            RegisterActivityLifecycleCallbacks (this);
            var package = ApplicationContext.PackageName;
            // This is a case-sensitive substring test, so "berlin" in lower case would not start
            // App Center.
            if (package.Contains ("Berlin")) {
                AppCenter.Start ("APP_CENTER_SECRET",
                       typeof(Analytics), typeof(Crashes));                
            }
            Analytics.SetEnabledAsync (true);
 
            UserDialogs.Init (this);//to initialize userdialogs

            //to initialize calligraphy with OpenSans-Regular.ttf for font
            CalligraphyConfig.InitDefault (new CalligraphyConfig.Builder ()
                .SetDefaultFontPath ("fonts/OpenSans-Regular.ttf")
                .SetFontAttrId (Resource.Attribute.fontPath)
                .Build ());

            //to start mapbox by giving mapbox access token as a parameter
            MapboxAccountManager.Start(this, GlobalSettings.MapboxKey);

            // Language has an empty default, so an empty value means no language was ever stored,
            // which is the first run.
            if(string.IsNullOrEmpty(Settings.Language))
            { // first time 
                // With a device language of "de" this stores "de"; with "fr" it stores "en".
                if (ApplicationContext.Resources.Configuration.Locale.Language.Contains("de")){
                    Settings.Language = "de";
                } else {
                    Settings.Language = "en";
                }
            }
            // By this point Language is never empty, so CultureInfo gets a real culture name;
            // GlobalSettings.Lang then mirrors the same value.
            L10n.SetLocale(new CultureInfo(Settings.Language));
            GlobalSettings.Lang = Settings.Language;
        }
            
      
        public override void OnTerminate(){
            base.OnTerminate();
            UnregisterActivityLifecycleCallbacks(this);
        }
        /// <summary>
        /// Created, started and resumed all set the same reference. Destroyed, paused and stopped
        /// leave it alone, so it keeps the last activity that was set.
        /// </summary>
        public void OnActivityCreated(Activity activity, Android.OS.Bundle savedInstanceState)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivityDestroyed(Activity activity)
        {
        }

        public void OnActivityPaused(Activity activity)
        {
        }

        public void OnActivityResumed(Activity activity)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivitySaveInstanceState(Activity activity, Android.OS.Bundle outState) 
        {
        }

        public void OnActivityStarted(Activity activity)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivityStopped(Activity activity)
        {
        }
    }
}
