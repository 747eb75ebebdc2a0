// Replacement for the Realm database (not served by the package registry): the members the app
// calls. A realm keeps its objects in memory and saves them to its file as JSON after each write,
// so what was stored is there again after a restart.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Realms.Weaving;

namespace Realms
{
    /// <summary>
    /// Keeps stored objects in memory by type: GetInstance gives one realm per database path, Add
    /// makes an object and the objects it reaches managed inside a write, and each commit writes
    /// the top-level objects to the file as JSON, which the next open replays through Add.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)] public sealed class PreserveAttribute : Attribute { public PreserveAttribute() { } public PreserveAttribute(bool allMembers, bool conditional) { AllMembers = allMembers; } public bool AllMembers { get; set; } public bool Conditional { get; set; } }
    [AttributeUsage(AttributeTargets.Property)] public sealed class PrimaryKeyAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Property)] public sealed class IgnoredAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Property)] public sealed class WovenPropertyAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WovenAttribute : Attribute { public WovenAttribute(Type helperType) { HelperType = helperType; } public Type HelperType { get; } }

    public class RealmException : Exception { public RealmException(string message) : base(message) { } }
    public class RealmInvalidTransactionException : RealmException { public RealmInvalidTransactionException(string message) : base(message) { } }
    public class RealmDuplicatePrimaryKeyValueException : RealmException { public RealmDuplicatePrimaryKeyValueException(string message) : base(message) { } }

    public static class TypeInfoHelper
    {
        public static TypeInfo GetInfo<T>() => typeof(T).GetTypeInfo();
    }

    public class RealmConfiguration
    {
        /// <summary>Relative paths are kept in this folder (the app's files folder).</summary>
        public static string DefaultFolder => Path.Combine(Android.Content.Context.DataDirectory, "files");
        public RealmConfiguration(string optionalPath = null)
        {
            DatabasePath = Path.Combine(DefaultFolder, optionalPath ?? "default.realm");
        }
        public string DatabasePath { get; }
        /// <summary>
        /// Neither the schema version nor ShouldDeleteIfMigrationNeeded is ever read, so a stored
        /// file is loaded whatever its schema, where Realm would migrate or delete it.
        /// </summary>
        public ulong SchemaVersion { get; set; }
        public bool ShouldDeleteIfMigrationNeeded { get; set; }
        public static RealmConfiguration DefaultConfiguration => new RealmConfiguration();
    }

    /// <summary>The base of every stored model. Woven models keep their values here once managed.</summary>
    public class RealmObject : INotifyPropertyChanged
    {
        internal readonly Dictionary<string, object> values = new Dictionary<string, object>();

        protected RealmObject()
        {
            // Get-only list properties start as empty lists, as the weaver makes them.
            foreach (var f in GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                if (f.Name.EndsWith("k__BackingField") && f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(IList<>) && f.GetValue(this) == null)
                    f.SetValue(this, Activator.CreateInstance(typeof(List<>).MakeGenericType(f.FieldType.GetGenericArguments())));
        }

        [JsonIgnore, Ignored] public bool IsManaged { get; internal set; }
        [JsonIgnore, Ignored] public bool IsValid => !removed;
        [JsonIgnore, Ignored] public Realm Realm { get; internal set; }
        internal bool removed;
        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        void CheckWrite()
        {
            if (removed) throw new RealmException("Attempted to access a removed object.");
            if (!Realm.IsInTransaction) throw new RealmInvalidTransactionException("Cannot modify managed objects outside of a write transaction.");
        }
        T Get<T>(string name) => values.TryGetValue(name, out var v) && v != null ? (T)v : default;
        void Set(string name, object value) { CheckWrite(); values[name] = value; RaisePropertyChanged(name); }

        protected string GetStringValue(string name) => Get<string>(name);
        protected void SetStringValue(string name, string value) => Set(name, value);
        protected void SetStringValueUnique(string name, string value) => Set(name, value);
        protected double GetDoubleValue(string name) => Get<double>(name);
        protected void SetDoubleValue(string name, double value) => Set(name, value);
        protected bool GetBooleanValue(string name) => Get<bool>(name);
        protected void SetBooleanValue(string name, bool value) => Set(name, value);
        protected T GetRealmIntegerValue<T>(string name) where T : struct => Get<T>(name);
        protected void SetRealmIntegerValue<T>(string name, T value) where T : struct => Set(name, value);
        protected void SetRealmIntegerValueUnique<T>(string name, T value) where T : struct => Set(name, value);
        protected T GetObjectValue<T>(string name) where T : RealmObject => Get<T>(name);
        protected void SetObjectValue<T>(string name, T value) where T : RealmObject
        {
            if (value != null && !value.IsManaged) Realm.Add(value, false);
            Set(name, value);
        }
        protected IList<T> GetListValue<T>(string name)
        {
            if (!values.TryGetValue(name, out var list)) values[name] = list = new RealmList<T>(this);
            return (IList<T>)list;
        }
        protected object GetPrimaryKeyValue() => Realm.PrimaryKey(this);

        /// <summary>A list kept in a managed object: changes need a write, and objects added to it become managed.</summary>
        class RealmList<T> : System.Collections.ObjectModel.Collection<T>
        {
            readonly RealmObject owner;
            public RealmList(RealmObject owner) { this.owner = owner; }
            protected override void InsertItem(int index, T item)
            {
                owner.CheckWrite();
                if (item is RealmObject o && !o.IsManaged) owner.Realm.Add(o, false);
                base.InsertItem(index, item);
            }
            protected override void SetItem(int index, T item) { owner.CheckWrite(); base.SetItem(index, item); }
            protected override void RemoveItem(int index) { owner.CheckWrite(); base.RemoveItem(index); }
            protected override void ClearItems() { owner.CheckWrite(); base.ClearItems(); }
        }
    }

    public class Transaction : IDisposable
    {
        readonly Realm realm;
        bool done;
        internal Transaction(Realm realm) { this.realm = realm; }
        public void Commit() { done = true; realm.EndWrite(true); }
        /// <summary>
        /// Rollback only ends the transaction: changes made during it stay in memory and are
        /// written with the next commit, whereas Realm discards them.
        /// </summary>
        public void Rollback() { done = true; realm.EndWrite(false); }
        public void Dispose() { if (!done) Rollback(); }
    }

    public class Realm : IDisposable
    {
        static readonly Dictionary<string, Realm> instances = new Dictionary<string, Realm>();
        readonly Dictionary<Type, List<RealmObject>> objects = new Dictionary<Type, List<RealmObject>>();
        readonly List<RealmObject> roots = new List<RealmObject>();
        readonly string path;
        int depth;

        public RealmConfiguration Config { get; }
        public bool IsInTransaction { get; private set; }
        /// <summary>
        /// Always false, and Dispose does nothing, so a realm stays open for the process; Realm
        /// marks a disposed instance closed.
        /// </summary>
        public bool IsClosed => false;
        public event EventHandler RealmChanged;

        Realm(RealmConfiguration config)
        {
            Config = config;
            path = config.DatabasePath;
            if (File.Exists(path)) Load();
        }

        public static Realm GetInstance(string databasePath) => GetInstance(new RealmConfiguration(databasePath));
        /// <summary>
        /// One instance per database path is shared by every thread, while Realm gives each thread
        /// its own instance.
        /// </summary>
        public static Realm GetInstance(RealmConfiguration config = null)
        {
            config ??= RealmConfiguration.DefaultConfiguration;
            lock (instances)
            {
                if (!instances.TryGetValue(config.DatabasePath, out var realm)) instances[config.DatabasePath] = realm = new Realm(config);
                return realm;
            }
        }

        /// <summary>Forgets the open realms, so the next GetInstance reads the file again (as a new process would).</summary>
        public static void CloseAll() { lock (instances) instances.Clear(); }

        public void Dispose() { }
        public void Refresh() { }

        public Transaction BeginWrite()
        {
            if (IsInTransaction) throw new RealmInvalidTransactionException("The Realm is already in a write transaction");
            IsInTransaction = true;
            return new Transaction(this);
        }

        internal void EndWrite(bool commit)
        {
            IsInTransaction = false;
            if (!commit) return;
            Save();
            RealmChanged?.Invoke(this, EventArgs.Empty);
        }

        public void Write(Action action)
        {
            using (var t = BeginWrite()) { action(); t.Commit(); }
        }

        /// <summary>
        /// Returns a snapshot copy; unlike Realm's live results, it does not show objects added or
        /// removed afterwards.
        /// </summary>
        public IQueryable<T> All<T>() where T : RealmObject =>
            (objects.TryGetValue(typeof(T), out var list) ? list.Cast<T>().ToList() : new List<T>()).AsQueryable();

        public T Find<T>(long? primaryKey) where T : RealmObject => All<T>().ToList().FirstOrDefault(o => Equals(Convert.ToInt64(PrimaryKey(o)), primaryKey));
        public T Find<T>(string primaryKey) where T : RealmObject => All<T>().ToList().FirstOrDefault(o => Equals(PrimaryKey(o), primaryKey));

        static PropertyInfo KeyProperty(Type t) => t.GetProperties().FirstOrDefault(p => p.GetCustomAttribute<PrimaryKeyAttribute>() != null);
        internal static object PrimaryKey(RealmObject o) => KeyProperty(o.GetType())?.GetValue(o);

        public T Add<T>(T obj, bool update = false) where T : RealmObject
        {
            if (obj == null) throw new ArgumentNullException(nameof(obj));
            if (!IsInTransaction) throw new RealmInvalidTransactionException("Cannot modify managed objects outside of a write transaction.");
            if (obj.IsManaged)
            {
                if (obj.Realm != this) throw new RealmException("Cannot add an object that belongs to another realm.");
                return obj;
            }
            var type = obj.GetType();
            var key = KeyProperty(type);
            if (key != null)
            {
                var keyValue = key.GetValue(obj);
                var existing = objects.TryGetValue(type, out var same) ? same.FirstOrDefault(o => Equals(key.GetValue(o), keyValue)) : null;
                if (existing != null)
                {
                    if (!update) throw new RealmDuplicatePrimaryKeyValueException("A " + type.Name + " with primary key " + keyValue + " already exists.");
                    // The stored object is dropped and marked invalid and the new one takes its
                    // place, so earlier references to it stop being valid; Realm instead updates
                    // the same stored object, and those references stay valid.
                    Detach(existing);
                }
            }
            if (!objects.TryGetValue(type, out var list)) objects[type] = list = new List<RealmObject>();
            list.Add(obj);
            // Only an object added at depth zero becomes a root for Save; objects reached while
            // adding it are written inside its JSON, shared ones as references.
            if (depth == 0) roots.Add(obj);
            depth++;
            try
            {
                obj.Realm = this;
                var woven = type.GetCustomAttribute<WovenAttribute>();
                if (woven != null)
                {
                    // As in Realm, the object is created with its primary key; the helper copies the rest.
                    var helper = (IRealmObjectHelper)Activator.CreateInstance(woven.HelperType, true);
                    object keyValue = null;
                    if (key != null) helper.TryGetPrimaryKeyValue(obj, out keyValue);
                    obj.IsManaged = true;
                    if (key != null) obj.values[key.Name] = keyValue;
                    helper.CopyToRealm(obj, update, false);
                }
                else
                {
                    obj.IsManaged = true;
                    foreach (var p in Stored(type))
                    {
                        var value = p.GetValue(obj);
                        if (value is RealmObject child) { if (!child.IsManaged) Add(child, update); }
                        else if (value is IEnumerable items && !(value is string))
                            foreach (var item in items.OfType<RealmObject>().ToList()) if (!item.IsManaged) Add(item, update);
                    }
                }
            }
            finally { depth--; }
            return obj;
        }

        static IEnumerable<PropertyInfo> Stored(Type t) =>
            t.GetProperties(BindingFlags.Instance | BindingFlags.Public).Where(p => p.GetIndexParameters().Length == 0 && p.GetCustomAttribute<IgnoredAttribute>() == null && p.DeclaringType != typeof(RealmObject));

        void Detach(RealmObject o)
        {
            if (objects.TryGetValue(o.GetType(), out var list)) list.Remove(o);
            roots.Remove(o);
            o.removed = true;
        }

        public void Remove(RealmObject obj)
        {
            if (!IsInTransaction) throw new RealmInvalidTransactionException("Cannot modify managed objects outside of a write transaction.");
            if (obj.Realm != this) throw new RealmException("Cannot remove an object that is not in this realm.");
            // Removal leaves the object in any list or property that holds it, unlike Realm, which
            // drops it from lists and clears links to it.
            Detach(obj);
        }

        public void RemoveAll<T>() where T : RealmObject { foreach (var o in All<T>().ToList()) Remove(o); }
        public void RemoveAll()
        {
            if (!IsInTransaction) throw new RealmInvalidTransactionException("Cannot modify managed objects outside of a write transaction.");
            foreach (var o in objects.Values.SelectMany(l => l).ToList()) o.removed = true;
            objects.Clear();
            roots.Clear();
        }

        class StoreResolver : DefaultContractResolver
        {
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var p = base.CreateProperty(member, memberSerialization);
                if (member.GetCustomAttribute<IgnoredAttribute>() != null) p.Ignored = true;
                return p;
            }
        }

        static JsonSerializerSettings StoreSettings => new JsonSerializerSettings
        {
            ContractResolver = new StoreResolver(),
            PreserveReferencesHandling = PreserveReferencesHandling.Objects,
            ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
            NullValueHandling = NullValueHandling.Ignore
        };

        void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            var items = roots.Select(r => new JObject { ["type"] = r.GetType().AssemblyQualifiedName, ["object"] = JToken.FromObject(r, JsonSerializer.Create(StoreSettings)) });
            File.WriteAllText(path + ".tmp", new JArray(items).ToString(Formatting.None));
            File.Move(path + ".tmp", path, true);
        }

        void Load()
        {
            var serializer = JsonSerializer.Create(StoreSettings);
            IsInTransaction = true;
            try
            {
                foreach (JObject item in JArray.Parse(File.ReadAllText(path)))
                {
                    var type = Type.GetType((string)item["type"]);
                    if (type != null) Add((RealmObject)item["object"].ToObject(type, serializer), true);
                }
            }
            finally { IsInTransaction = false; }
        }
    }
}

namespace Realms.Weaving
{
    public interface IRealmObjectHelper
    {
        RealmObject CreateInstance();
        void CopyToRealm(RealmObject instance, bool update, bool skipDefaults);
        bool TryGetPrimaryKeyValue(RealmObject instance, out object value);
    }
}
