// Stand-in for the Android platform: Android.Content, Android.Content.Res and Android.Content.PM:
// contexts, intents, shared preferences (persisted as a JSON file) and resources.
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.OS;
using Newtonsoft.Json;

namespace Android.Content
{
    public enum FileCreationMode { Private = 0, WorldReadable = 1, WorldWriteable = 2, Append = 32768 }
    [Flags] public enum ActivityFlags { NewTask = 0x10000000, ClearTop = 0x04000000, SingleTop = 0x20000000, ClearTask = 0x00008000, NoHistory = 0x40000000, GrantReadUriPermission = 1, NewDocument = 0x00080000, ClearWhenTaskReset = 0x00080000 }

    public abstract class Context : Java.Lang.Object
    {
        protected Context() { }
        protected Context(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }
        public const string LocationService = "location";
        public const string DownloadService = "download";
        public const string InputMethodService = "input_method";
        public const string ConnectivityService = "connectivity";
        public const string WindowService = "window";

        /// <summary>Where this app's private files live (set by the host).</summary>
        public static string DataDirectory { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "appdata");

        public virtual Context ApplicationContext => Application.Context;
        public virtual string PackageName => Application.Context?.PackageName ?? "cyteTia.Droid";
        public virtual Android.Content.Res.Resources Resources => Android.Content.Res.Resources.System;
        public virtual Android.Content.Res.AssetManager Assets => Android.Content.Res.AssetManager.Instance;
        public virtual Java.IO.File FilesDir => Dir("files");
        public virtual Java.IO.File CacheDir => Dir("cache");
        public Java.IO.File GetExternalFilesDir(string type) => Dir(Path.Combine("external", type ?? ""));
        public virtual Java.IO.File GetDir(string name, FileCreationMode mode) => Dir("app_" + name);
        static Java.IO.File Dir(string name) { var f = new Java.IO.File(Path.Combine(DataDirectory, name)); f.Mkdirs(); return f; }

        public string GetString(int resId) => Resources.GetString(resId);
        public string GetString(int resId, params object[] args) => string.Format(Resources.GetString(resId), args);
        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Open(name);
        public virtual void StartActivity(Intent intent) => ActivityStack.Start(intent, null);
        public virtual void StartActivity(Type type) => StartActivity(new Intent(this, type));
        public virtual object GetSystemService(string name) => SystemServices.Get(name);
        public virtual void SendBroadcast(Intent intent) { }
        public Android.Content.Res.Resources.Theme Theme => new Android.Content.Res.Resources.Theme();
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper(Context baseContext) { BaseContext = baseContext; }
        protected ContextWrapper() { }
        protected ContextWrapper(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }
        public Context BaseContext { get; }
    }

    public class ContextThemeWrapper : ContextWrapper { }

    /// <summary>The services the host offers: each kind registers here (location, download, ...).</summary>
    public static class SystemServices
    {
        static readonly Android.App.DownloadManager downloads = new Android.App.DownloadManager();
        public static readonly Dictionary<string, Func<object>> Factories = new Dictionary<string, Func<object>> { [Context.DownloadService] = () => downloads };
        public static object Get(string name) => Factories.TryGetValue(name, out var f) ? f() : null;
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionCall = "android.intent.action.CALL";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraEmail = "android.intent.extra.EMAIL";

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context context, Type type) { Component = type; }
        public Type Component { get; set; }
        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; set; }
        public ActivityFlags Flags { get; private set; }
        public Bundle Extras { get; private set; } = new Bundle();

        public Intent PutExtra(string name, string value) { Extras.PutString(name, value); return this; }
        public Intent PutExtra(string name, int value) { Extras.PutInt(name, value); return this; }
        public Intent PutExtra(string name, long value) { Extras.PutLong(name, value); return this; }
        public Intent PutExtra(string name, bool value) { Extras.PutBoolean(name, value); return this; }
        public Intent PutExtra(string name, double value) { Extras.PutDouble(name, value); return this; }
        public Intent PutExtra(string name, string[] value) { Extras.PutString(name, string.Join(",", value)); return this; }
        public Intent PutExtra(string name, Java.Lang.Object value) { Extras.PutString(name, value?.ToString()); return this; }
        public System.Collections.Generic.List<string> Categories { get; } = new System.Collections.Generic.List<string>();
        public Intent AddCategory(string category) { Categories.Add(category); return this; }
        public Intent PutExtras(Bundle extras) { Extras.PutAll(extras); return this; }
        public string GetStringExtra(string name) => Extras.GetString(name);
        public int GetIntExtra(string name, int defaultValue) => Extras.GetInt(name, defaultValue);
        public long GetLongExtra(string name, long defaultValue) => Extras.GetLong(name, defaultValue);
        public bool GetBooleanExtra(string name, bool defaultValue) => Extras.GetBoolean(name, defaultValue);
        public double GetDoubleExtra(string name, double defaultValue) => Extras.GetDouble(name, defaultValue);
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public static Intent CreateChooser(Intent target, string title) => target;
        public override string ToString() => "Intent { " + (Action ?? Component?.Name) + (Data != null ? " " + Data : "") + (Type != null ? " " + Type : "") + " }";
    }

    public class IntentFilter : Java.Lang.Object { public IntentFilter(string action) { Action = action; } public string Action { get; } }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public interface IDialogInterface { void Dismiss(); void Cancel(); }

    public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        bool GetBoolean(string key, bool defValue);
        float GetFloat(string key, float defValue);
        bool Contains(string key);
        IDictionary<string, object> All { get; }
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor Remove(string key);
        ISharedPreferencesEditor Clear();
        bool Commit();
        void Apply();
    }

    /// <summary>One preferences file, kept as JSON under the data directory's shared_prefs.</summary>
    public class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();
        readonly string path;
        readonly Dictionary<string, object> values;
        readonly Dictionary<string, object> pending = new Dictionary<string, object>();
        bool clear;

        SharedPreferences(string path)
        {
            this.path = path;
            values = File.Exists(path) ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(path)) : new Dictionary<string, object>();
        }

        public static SharedPreferences Open(string name)
        {
            var path = Path.Combine(Context.DataDirectory, "shared_prefs", name + ".json");
            lock (open)
            {
                if (!open.TryGetValue(path, out var p)) open[path] = p = new SharedPreferences(path);
                return p;
            }
        }

        /// <summary>Forgets the files opened so far (the host calls it when the data directory changes).</summary>
        public static void Reset() { lock (open) open.Clear(); }

        T Get<T>(string key, T defValue)
        {
            lock (values) return values.TryGetValue(key, out var v) && v != null ? (T)Convert.ChangeType(v, typeof(T)) : defValue;
        }
        public string GetString(string key, string defValue) => Get(key, defValue);
        public int GetInt(string key, int defValue) => Get(key, defValue);
        public long GetLong(string key, long defValue) => Get(key, defValue);
        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public float GetFloat(string key, float defValue) => Get(key, defValue);
        public bool Contains(string key) { lock (values) return values.ContainsKey(key); }
        public IDictionary<string, object> All { get { lock (values) return new Dictionary<string, object>(values); } }
        public ISharedPreferencesEditor Edit() => this;

        ISharedPreferencesEditor Put(string key, object value) { lock (values) pending[key] = value; return this; }
        public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
        public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
        public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
        public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
        public ISharedPreferencesEditor PutFloat(string key, float value) => Put(key, value);
        public ISharedPreferencesEditor Remove(string key) => Put(key, null);
        public ISharedPreferencesEditor Clear() { lock (values) clear = true; return this; }

        public bool Commit()
        {
            lock (values)
            {
                if (clear) values.Clear();
                clear = false;
                foreach (var kv in pending)
                    if (kv.Value == null) values.Remove(kv.Key); else values[kv.Key] = kv.Value;
                pending.Clear();
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, JsonConvert.SerializeObject(values, Formatting.Indented));
            }
            return true;
        }
        public void Apply() => Commit();
    }
}

namespace Android.Content.Res
{
    public enum Orientation { Undefined = 0, Portrait = 1, Landscape = 2 }

    public class Configuration : Java.Lang.Object
    {
        public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;
        public Orientation Orientation { get; set; } = Orientation.Portrait;
        public void SetLocale(Java.Util.Locale locale) { Locale = locale; }
    }

    public class DisplayMetricsHolder { }

    public class Resources : Java.Lang.Object
    {
        public static Resources System { get; } = new Resources();
        public Configuration Configuration { get; } = new Configuration();
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics { Density = 2f, WidthPixels = 1080, HeightPixels = 1920, DensityDpi = Android.Util.DisplayMetricsDensity.Xhigh };
        public void UpdateConfiguration(Configuration config, Android.Util.DisplayMetrics metrics) { Configuration.Locale = config.Locale; }

        /// <summary>A string; a colour reads as its text "#aarrggbb", as Android coerces it.</summary>
        public string GetString(int id)
        {
            var (type, name) = Android.Runtime.ResourceTable.Name(id);
            if (type == "color") return "#" + ((uint)GetColor(id)).ToString("x8");
            return Android.Runtime.ResourceTable.Value("string", name) ?? throw new NotFoundException("String resource ID #0x" + id.ToString("x"));
        }
        public int GetColor(int id) => Android.Graphics.Color.ParseColor(Android.Runtime.ResourceTable.Value("color", Android.Runtime.ResourceTable.Name(id).name) ?? "#000000").ToArgb();
        public int GetColor(int id, Theme theme) => GetColor(id);
        public Android.Graphics.Drawables.Drawable GetDrawable(int id) => new Android.Graphics.Drawables.BitmapDrawable(Android.Graphics.BitmapFactory.DecodeResource(this, id));
        public Android.Graphics.Drawables.Drawable GetDrawable(int id, Theme theme) => GetDrawable(id);
        public float GetDimension(int id) => 0;
        public int GetIdentifier(string name, string defType, string defPackage) => Android.Runtime.ResourceTable.Id("@" + defType + "/" + name);

        public class Theme : Java.Lang.Object { }
        public class NotFoundException : Java.Lang.Exception { public NotFoundException(string m) : base(m) { } }
    }

    public class AssetManager : Java.Lang.Object
    {
        public static AssetManager Instance { get; } = new AssetManager();
        public Stream Open(string fileName) => File.OpenRead(Path.Combine(Android.Runtime.ResourceTable.AssetDirectory, fileName));
        public string[] List(string path)
        {
            var dir = Path.Combine(Android.Runtime.ResourceTable.AssetDirectory, path);
            return Directory.Exists(dir) ? Array.ConvertAll(Directory.GetFileSystemEntries(dir), Path.GetFileName) : new string[0];
        }
    }

    public class ColorStateList : Java.Lang.Object
    {
        public ColorStateList(int color) { DefaultColor = color; }
        public int DefaultColor { get; }
        public static ColorStateList ValueOf(Android.Graphics.Color color) => new ColorStateList(color.ToArgb());
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, Sensor = 4, ReverseLandscape = 8, ReversePortrait = 9 }
    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }
    [Flags] public enum ConfigChanges { Orientation = 128, ScreenSize = 1024, KeyboardHidden = 32, Keyboard = 16, Locale = 4, UiMode = 512 }
    public enum Permission { Granted = 0, Denied = -1 }
}
