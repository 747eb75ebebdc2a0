// Stand-in for the Android platform: Android.Runtime attributes and helpers, plus the resource
// table that maps the app's aapt ids (its generated Resource class) to the files under Resources/.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }
    public interface IJavaObject { IntPtr Handle { get; } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
        public int ApiSince { get; set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers { get; set; }
        public bool Conditional { get; set; }
    }

    public static class CharSequence
    {
        public static Java.Lang.ICharSequence[] ArrayFromStringArray(string[] values) =>
            values.Select(v => (Java.Lang.ICharSequence)new Java.Lang.String(v)).ToArray();
    }

    public static class Extensions
    {
        public static T JavaCast<T>(this IJavaObject instance) where T : class => instance as T ?? (instance == null ? null : Java.Lang.Object.GetObject<T>(JNIEnv.Ref(instance), JniHandleOwnership.DoNotTransfer));
    }

    /// <summary>The app's resources: ids from its generated Resource class, files from Resources/.</summary>
    public static class ResourceTable
    {
        static Type resourceType;
        static readonly Dictionary<int, (string type, string name)> byId = new Dictionary<int, (string, string)>();
        static readonly Dictionary<string, int> byName = new Dictionary<string, int>();

        public static string ResourceDirectory { get; set; } = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources");
        public static string AssetDirectory { get; set; } = System.IO.Path.Combine(AppContext.BaseDirectory, "Assets");

        static readonly Dictionary<string, string> typeNames = new Dictionary<string, string> {
            { "Animation", "anim" }, { "Array", "array" }, { "Attribute", "attr" }, { "Boolean", "bool" }, { "Color", "color" },
            { "Dimension", "dimen" }, { "Drawable", "drawable" }, { "Id", "id" }, { "Integer", "integer" }, { "Layout", "layout" },
            { "Menu", "menu" }, { "Mipmap", "mipmap" }, { "String", "string" }, { "Style", "style" }, { "Xml", "xml" }, { "Raw", "raw" } };

        /// <summary>Names the generated Resource class (the host does it; else the first one found is used).</summary>
        public static void Use(Type resource)
        {
            resourceType = resource;
            byId.Clear(); byName.Clear();
            foreach (var nested in resource.GetNestedTypes())
            {
                if (!typeNames.TryGetValue(nested.Name, out var type)) continue;
                foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    if (f.FieldType != typeof(int)) continue;
                    var id = (int)f.GetValue(null);
                    byId[id] = (type, f.Name);
                    byName[type + "/" + f.Name] = id;
                }
            }
        }

        static void Ensure()
        {
            if (resourceType != null) return;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = null;
                try { t = asm.GetTypes().FirstOrDefault(x => x.Name == "Resource" && x.GetNestedType("Layout") != null); } catch { }
                if (t != null) { Use(t); return; }
            }
        }

        public static (string type, string name) Name(int id)
        {
            Ensure();
            if (id == Android.Resource.Id.Home) return ("id", "home");
            return byId.TryGetValue(id, out var n) ? n : (null, null);
        }

        public static string EntryName(int id) => Name(id).name ?? ("0x" + id.ToString("x8"));

        /// <summary>Resolves "@+id/x", "@id/x", "@string/x" etc. to an id; 0 if unknown.</summary>
        public static int Id(string reference)
        {
            Ensure();
            if (string.IsNullOrEmpty(reference) || reference[0] != '@') return 0;
            var r = reference.TrimStart('@').Replace("+", "");
            // Only android:id/home resolves here, and any other framework reference gives 0,
            // though Android resolves them all.
            if (r.StartsWith("android:")) return r == "android:id/home" ? Android.Resource.Id.Home : 0;
            var slash = r.IndexOf('/');
            var key = r.Substring(0, slash) + "/" + r.Substring(slash + 1).Replace('.', '_');
            return byName.TryGetValue(key, out var id) ? id : 0;
        }

        /// <summary>The XML file of a layout or menu resource.</summary>
        public static string File(int id)
        {
            var (type, name) = Name(id);
            if (type == null) throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
            var path = System.IO.Path.Combine(ResourceDirectory, type, name + ".xml");
            if (!System.IO.File.Exists(path)) throw new Android.Content.Res.Resources.NotFoundException(type + "/" + name);
            return path;
        }

        static readonly Dictionary<string, Dictionary<string, string>> values = new Dictionary<string, Dictionary<string, string>>();

        static Dictionary<string, string> Values(string folder)
        {
            lock (values)
            {
                if (values.TryGetValue(folder, out var known)) return known;
                var v = new Dictionary<string, string>();
                var dir = System.IO.Path.Combine(ResourceDirectory, folder);
                if (System.IO.Directory.Exists(dir))
                    foreach (var file in System.IO.Directory.GetFiles(dir, "*.xml"))
                        foreach (var e in System.Xml.Linq.XDocument.Load(file).Root.Elements())
                        {
                            var n = (string)e.Attribute("name");
                            if (n == null) continue;
                            var t = e.Name.LocalName == "item" ? (string)e.Attribute("type") : e.Name.LocalName;
                            // Text is kept as written, while Android's build tools also process
                            // escapes such as \' and \n and surrounding quotes in string values.
                            v[t + "/" + n] = e.Value;
                        }
                return values[folder] = v;
            }
        }

        /// <summary>A value from Resources/values-LANG/ for the current language, else from values/.</summary>
        public static string Value(string type, string name)
        {
            // Only the two-letter language folder is tried before values/, while Android also
            // matches region and other configuration qualifiers.
            var language = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            if (!Values("values-" + language).TryGetValue(type + "/" + name, out var value)) Values("values").TryGetValue(type + "/" + name, out value);
            if (value != null && value.StartsWith("@") && value.Contains("/"))
            {
                var s = value.TrimStart('@').Split('/');
                return Value(s[0], s[1]);
            }
            return value;
        }

        public static string Value(int id) { var (t, n) = Name(id); return t == null ? null : Value(t, n); }
    }
}

namespace Android
{
    /// <summary>The framework's own resource ids (android.R).</summary>
    public static class Resource
    {
        public static class Id { public const int Home = 0x0102002c; }
        public static class Attribute { public const int ProgressBarStyleHorizontal = 0x01010078; }
    }

    public static class Manifest
    {
        public static class Permission
        {
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
            public const string CallPhone = "android.permission.CALL_PHONE";
        }
    }
}
