// Stand-in for the Android platform: Android.OS (bundles, build info, storage paths) and the main
// looper: one thread runs posted work in order, as Android's UI thread does.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    public class BaseBundle : Java.Lang.Object
    {
        protected readonly Dictionary<string, object> map = new Dictionary<string, object>();
        T Get<T>(string key, T def) => map.TryGetValue(key, out var v) && v is T t ? t : def;
        public void PutString(string key, string value) => map[key] = value;
        public void PutInt(string key, int value) => map[key] = value;
        public void PutLong(string key, long value) => map[key] = value;
        public void PutBoolean(string key, bool value) => map[key] = value;
        public void PutDouble(string key, double value) => map[key] = value;
        public string GetString(string key) => Get<string>(key, null);
        public string GetString(string key, string def) => Get(key, def);
        public int GetInt(string key, int def = 0) => Get(key, def);
        public long GetLong(string key, long def = 0) => Get(key, def);
        public bool GetBoolean(string key, bool def = false) => Get(key, def);
        public double GetDouble(string key, double def = 0) => Get(key, def);
        public bool ContainsKey(string key) => map.ContainsKey(key);
        public ICollection<string> KeySet() => map.Keys;
        public int Size() => map.Count;
    }

    public class Bundle : BaseBundle
    {
        public void PutAll(Bundle other) { foreach (var kv in other.map) map[kv.Key] = kv.Value; }
    }

    public class PersistableBundle : BaseBundle { }

    public enum BuildVersionCodes { Kitkat = 19, Lollipop = 21, M = 23, N = 24, O = 26, P = 28 }

    public static class Build
    {
        /// <summary>
        /// Fixed values: Android reports the device's own API level and release here, while this
        /// stub always reports API 28 and "9".
        /// </summary>
        public static class VERSION { public static BuildVersionCodes SdkInt => BuildVersionCodes.P; public static string Release => "9"; }
        public static string Model => "Host";
        public static string Manufacturer => "Host";
    }

    public static class Environment
    {
        public const string DirectoryDownloads = "Download";
        public const string DirectoryPictures = "Pictures";
        public const string MediaMounted = "mounted";
        public static string ExternalStorageState => MediaMounted;
        /// <summary>
        /// Each read creates the folder under Context.DataDirectory. On Android this property does
        /// not create the directory.
        /// </summary>
        public static Java.IO.File ExternalStorageDirectory { get { var f = new Java.IO.File(System.IO.Path.Combine(Android.Content.Context.DataDirectory, "storage", "emulated", "0")); f.Mkdirs(); return f; } }
        public static Java.IO.File DataDirectory => new Java.IO.File(Android.Content.Context.DataDirectory);
        /// <summary>
        /// Unlike Android, which may return a public directory that does not exist yet, this stub
        /// creates it.
        /// </summary>
        public static Java.IO.File GetExternalStoragePublicDirectory(string type) { var f = new Java.IO.File(ExternalStorageDirectory, type); f.Mkdirs(); return f; }
    }

    /// <summary>Free space of the file system that holds a path.</summary>
    public class StatFs : Java.Lang.Object
    {
        readonly System.IO.DriveInfo drive;
        public StatFs(string path)
        {
            System.IO.DriveInfo best = null;
            foreach (var d in System.IO.DriveInfo.GetDrives())
                if (path.StartsWith(d.RootDirectory.FullName) && (best == null || d.RootDirectory.FullName.Length > best.RootDirectory.FullName.Length)) best = d;
            drive = best;
        }
        /// <summary>
        /// Fixed 4096-byte blocks. Android reports the file system's own block size.
        /// </summary>
        public long BlockSizeLong => 4096;
        public int BlockSize => 4096;
        public int AvailableBlocks => (int)Math.Min(int.MaxValue, AvailableBlocksLong);
        public long AvailableBlocksLong => (drive?.AvailableFreeSpace ?? 0) / 4096;
        public long BlockCountLong => (drive?.TotalSize ?? 0) / 4096;
        public long AvailableBytes => drive?.AvailableFreeSpace ?? 0;
        public long TotalBytes => drive?.TotalSize ?? 0;
    }

    /// <summary>The main thread's queue of work. The host runs it; await continuations come back to it.</summary>
    public class Looper : Java.Lang.Object
    {
        public static Looper MainLooper { get; } = new Looper();
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        public Thread Thread { get; private set; }
        public static Looper MyLooper() => MainLooper;

        public void Post(Action action)
        {
            // Until RunUntilIdle has run, the action runs at once on the caller. Android always
            // queues it for later.
            if (Thread == null) action(); else queue.Add(action);
        }

        /// <summary>Runs at once on the main thread, else queues (Activity.RunOnUiThread).</summary>
        public void RunOnMain(Action action)
        {
            if (Thread == null || Thread.CurrentThread == Thread) action(); else queue.Add(action);
        }

        /// <summary>Runs on the calling thread: every action posted until the queue is empty for the given time.</summary>
        public void RunUntilIdle(int idleMilliseconds, Action<Exception> onError)
        {
            Thread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(Context);
            while (queue.TryTake(out var action, idleMilliseconds))
            {
                try { action(); } catch (Exception e) { onError(e); }
            }
        }

        public SynchronizationContext Context { get; }
        Looper() { Context = new LooperContext(this); }

        class LooperContext : SynchronizationContext
        {
            readonly Looper looper;
            public LooperContext(Looper looper) { this.looper = looper; }
            public override void Post(SendOrPostCallback d, object state) => looper.queue.Add(() => d(state));
            public override void Send(SendOrPostCallback d, object state) { if (Thread.CurrentThread == looper.Thread) d(state); else { using var done = new ManualResetEventSlim(); looper.queue.Add(() => { try { d(state); } finally { done.Set(); } }); done.Wait(); } }
            public override SynchronizationContext CreateCopy() => this;
        }
    }

    public class Handler : Java.Lang.Object
    {
        public Handler() { }
        /// <summary>
        /// The looper is ignored and every handler posts to MainLooper. On Android a handler posts
        /// to its own looper.
        /// </summary>
        public Handler(Looper looper) { }
        public bool Post(Action action) { Looper.MainLooper.Post(action); return true; }
        public bool PostDelayed(Action action, long delayMillis)
        {
            System.Threading.Tasks.Task.Delay((int)delayMillis).ContinueWith(_ => Looper.MainLooper.Post(action));
            return true;
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string value;
        Uri(string value) { this.value = value; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + file.AbsolutePath);
        public string Path => System.Uri.TryCreate(value, UriKind.Absolute, out var u) ? u.LocalPath : value;
        public string LastPathSegment => System.Linq.Enumerable.Last(Path.TrimEnd('/').Split('/'));
        public string Scheme => value.Contains(":") ? value.Substring(0, value.IndexOf(':')) : null;
        public override string ToString() => value;
    }
}
