// Replacements for the Xamarin plugins the app calls (not served for this platform):
// Plugin.Settings (kept in the app's preferences), Plugin.CurrentActivity, Plugin.Connectivity
// (online unless the CONNECTIVITY setting is "none") and Plugin.Geolocator (the position from the
// DEVICE_POSITION setting, through the platform's location manager).
using System;
using System.Globalization;
using System.Threading.Tasks;
using Android.Content;

namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        T GetValueOrDefault<T>(string key, T defaultValue);
        bool AddOrUpdateValue<T>(string key, T value);
        void Remove(string key);
    }
}

namespace Plugin.Settings
{
    using Plugin.Settings.Abstractions;

    public static class CrossSettings
    {
        public static ISettings Current { get; } = new PreferenceSettings();

        /// <summary>Each value is a string in the app's default shared preferences.</summary>
        class PreferenceSettings : ISettings
        {
            static ISharedPreferences Prefs => SharedPreferences.Open(Application.Context.PackageName + "_preferences");
            public T GetValueOrDefault<T>(string key, T defaultValue)
            {
                var s = Prefs.GetString(key, null);
                // Every value is held as a string and parsed back with ChangeType in the invariant
                // culture, whereas Plugin.Settings on Android stores each supported type under its
                // own preference kind.
                return s == null ? defaultValue : (T)Convert.ChangeType(s, typeof(T), CultureInfo.InvariantCulture);
            }
            public bool AddOrUpdateValue<T>(string key, T value)
            {
                Prefs.Edit().PutString(key, Convert.ToString(value, CultureInfo.InvariantCulture)).Commit();
                return true;
            }
            public void Remove(string key) => Prefs.Edit().Remove(key).Commit();
        }

        static class Application { public static Context Context => Android.App.Application.Context; }
    }
}

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity { Android.App.Activity Activity { get; set; } }
    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new Holder();
        class Holder : ICurrentActivity { public Android.App.Activity Activity { get; set; } }
    }
}

namespace Plugin.Connectivity.Abstractions
{
    public interface IConnectivity { bool IsConnected { get; } }
}

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static Abstractions.IConnectivity Current { get; } = new Setting();
        class Setting : Abstractions.IConnectivity
        {
            public bool IsConnected => Environment.GetEnvironmentVariable("CONNECTIVITY") != "none";
        }
    }
}

namespace Plugin.Geolocator.Abstractions
{
    public class Position
    {
        public Position() { }
        public Position(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Accuracy { get; set; }
        public DateTimeOffset Timestamp { get; set; }
    }

    public class GeolocationException : Exception { public GeolocationException(string message) : base(message) { } }

    public interface IGeolocator
    {
        double DesiredAccuracy { get; set; }
        bool IsGeolocationAvailable { get; }
        bool IsGeolocationEnabled { get; }
        Task<Position> GetPositionAsync(TimeSpan? timeout = null);
        Task<Position> GetLastKnownLocationAsync();
    }
}

namespace Plugin.Geolocator
{
    using Plugin.Geolocator.Abstractions;

    public static class CrossGeolocator
    {
        public static IGeolocator Current { get; } = new DeviceLocator();

        class DeviceLocator : IGeolocator
        {
            public double DesiredAccuracy { get; set; } = 100;
            /// <summary>
            /// This is always true here, whatever location providers the device has.
            /// </summary>
            public bool IsGeolocationAvailable => true;
            public bool IsGeolocationEnabled => Android.Locations.LocationManager.DevicePosition != null;
            /// <summary>
            /// The timeout and DesiredAccuracy are ignored; the result comes at once from
            /// LocationManager.DevicePosition, with Timestamp set to the current time.
            /// </summary>
            public Task<Position> GetPositionAsync(TimeSpan? timeout = null)
            {
                var l = Android.Locations.LocationManager.DevicePosition;
                if (l == null) return Task.FromException<Position>(new GeolocationException("A geolocation error occured: PositionUnavailable"));
                return Task.FromResult(new Position(l.Latitude, l.Longitude) { Accuracy = l.Accuracy, Timestamp = DateTimeOffset.UtcNow });
            }
            public Task<Position> GetLastKnownLocationAsync()
            {
                var l = Android.Locations.LocationManager.DevicePosition;
                return Task.FromResult(l == null ? null : new Position(l.Latitude, l.Longitude));
            }
        }
    }
}
