/*
 * Application-wide state for the Android app, kept in two kinds. Plain static fields and
 * properties live only as long as the process; they hold the selected route, POI and marker,
 * shared view objects and data sets. The other properties read and write the Settings plugin's
 * persistent key-value store, so their values survive restarts. Each persisted property uses a
 * fixed key, reads through GetValueOrDefault with its own default and writes with
 * AddOrUpdateValue. MainApplication reads Language at startup and writes it if it is empty.
 */
using System.Collections.Generic;
using Mapbox.Annotations;
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace cyteTia.Droid {
    using Icon = Mapbox.Annotations.Icon;
    public static class Settings
    {
        /// <summary>
        /// Neither dictionary has an initializer, so both stay null until code assigns them.
        /// </summary>
        public static Dictionary<int, Icon> Icons;
        public static Dictionary<int, Icon> IconsBig;

        /// <summary>
        /// These keys name entries already stored on the device. Changing a key makes the old
        /// stored value unreachable, and the property falls back to its default.
        /// </summary>
        const string
        SettingsKey = "settings_key",
        LastUpdateKey = "lastUpdate",
        OpenAppGuideKey = "OpenAppGuide",
        LanguageKey = "language_key",
        NotUpdateTo11Key = "NotUpdateTo11"; 
       
        /// <summary>
        /// These defaults are returned only when the key has never been written.
        /// </summary>
        static readonly string SettingsDefault = string.Empty;
        static readonly bool OpenAppGuideDefault = true;
        static readonly int LastUpdateDefault = 0;
        static readonly string LanguageDefault = string.Empty;
        static readonly bool NotUpdateTo11Default = true; 

        /// <summary>
        /// These are not persisted, so each process start resets them to the values shown here.
        /// </summary>
        public static bool OpenOnStart = true;
        public static bool OpenMap = false;
        public static bool DownloadData = false;
        public static bool ReloadData = false;
        public static string CurrentId = "1";
        public static int SelectedRouteId = 0;
        public static string RouteTitle = "";
        public static string RouteUUID = "";
      
        public static int SelectedPoiId { get; set; }
        public static string SelectedMarkerName { get; set; }
        /// <summary>
        /// These static references keep the objects alive until they are replaced or set to null.
        /// </summary>
        public static HomeView HomeActivity { get; set; }
        public static cyteTia.Fragments.MapFragment MapFragment { get; set; }
        public static Trip CurrentTrip { get; set; }
        public static PoiAdapter PoiAdapter { get; set; }
        public static Channel Channel { get; set; }
        public static Lifts Lifts { get; set; }
        public static Toilets Toilets { get; set; }

        /// <summary>
        /// CrossSettings.Current is resolved again on each access instead of being cached in a
        /// field.
        /// </summary>
        static ISettings AppSettings {
            get {
                return CrossSettings.Current;
            }
        }

        /// <summary>
        /// With a default of true, a fresh install reads true until something stores false.
        /// </summary>
        public static bool OpenAppGuide {
            get { return AppSettings.GetValueOrDefault (OpenAppGuideKey, OpenAppGuideDefault); }
            set { AppSettings.AddOrUpdateValue (OpenAppGuideKey, value); }
        }

        public static string GeneralSettings {
            get { return AppSettings.GetValueOrDefault (SettingsKey, SettingsDefault); }
            set { AppSettings.AddOrUpdateValue (SettingsKey, value); }
        }

        public static int LastUpdate {
            get { return AppSettings.GetValueOrDefault (LastUpdateKey, LastUpdateDefault); }
            set { AppSettings.AddOrUpdateValue (LastUpdateKey, value); }
        }

        /// <summary>
        /// The empty default is what MainApplication takes as a first run before it picks "de" or
        /// "en".
        /// </summary>
        public static string Language {
            get { return AppSettings.GetValueOrDefault (LanguageKey, LanguageDefault); }
            set { AppSettings.AddOrUpdateValue (LanguageKey, value); }
        }

        /// <summary>
        /// This flag also defaults to true until something stores false.
        /// </summary>
        public static bool NotUpdateTo11 {
            get { return AppSettings.GetValueOrDefault (NotUpdateTo11Key, NotUpdateTo11Default); }
            set { AppSettings.AddOrUpdateValue (NotUpdateTo11Key, value); }
        }
    }
}
