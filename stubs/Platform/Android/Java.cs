// Stand-in for the Android platform: the Java.Lang, Java.IO and Java.Util types the app calls,
// as plain .NET objects (there is no Java VM here).
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Lang
{
    public partial class Object : IJavaObject, IDisposable
    {
        public Object() { Handle = JNIEnv.NewHandle(); }
        public Object(IntPtr handle, JniHandleOwnership transfer) { Handle = handle; if (handle != IntPtr.Zero) JNIEnv.Bind(handle, this); }
        public IntPtr Handle { get; protected set; }
        /// <summary>Binds this wrapper to a Java-side object.</summary>
        protected void SetHandle(IntPtr handle, JniHandleOwnership transfer) { Handle = handle; JNIEnv.Bind(handle, this); }
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual Type ThresholdType => GetType();

        /// <summary>The object a handle names: itself when it is of type T, else its T wrapper.</summary>
        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class => GetObject<T>(handle, transfer);
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class
        {
            if (handle == IntPtr.Zero) return null;
            if (JNIEnv.Peer(handle) is T same) return same;
            if (JNIEnv.Wrapper(handle) is T known) return known;
            var type = typeof(T).IsInterface ? typeof(T).Assembly.GetType(typeof(T).FullName.Remove(typeof(T).FullName.LastIndexOf('.') + 1) + typeof(T).Name + "Invoker") : typeof(T);
            return (T)Activator.CreateInstance(type, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
        }
        /// <summary>
        /// Xamarin.Android's Dispose releases the object's JNI reference; this stub does nothing,
        /// so handles stay in JNIEnv's table.
        /// </summary>
        public virtual void Dispose() { }
        public static implicit operator Object(string s) => new String(s);
        public static explicit operator string(Object o) => o?.ToString();
        public T JavaCast<T>() where T : class => Android.Runtime.Extensions.JavaCast<T>(this);
    }

    public class String : Object, ICharSequence
    {
        readonly string value;
        public String(string value) { this.value = value ?? ""; }
        public override string ToString() => value;
        public int Length() => value.Length;
        public override bool Equals(object obj) => obj is String s && s.value == value;
        public override int GetHashCode() => value.GetHashCode();
    }

    public interface ICharSequence { int Length(); }

    public class Boolean : Object { public Boolean(bool v) { Value = v; } public bool Value { get; } public bool BooleanValue() => Value; public override string ToString() => Value ? "true" : "false"; }
    public class Integer : Object { public Integer(int v) { Value = v; } public int Value { get; } public int IntValue() => Value; public override string ToString() => Value.ToString(); }
    /// <summary>
    /// Java's Double.toString writes 1 as "1.0"; this stub writes "1".
    /// </summary>
    public class Double : Object { public Double(double v) { Value = v; } public double Value { get; } public double DoubleValue() => Value; public override string ToString() => Value.ToString(System.Globalization.CultureInfo.InvariantCulture); }

    public class Exception : System.Exception { public Exception() { } public Exception(string message) : base(message) { } }
    /// <summary>
    /// In Xamarin.Android, Java.Lang.Exception derives from Throwable; this stub reverses that, so
    /// a catch of Throwable does not see a plain Java.Lang.Exception.
    /// </summary>
    public class Throwable : Exception { public Throwable() { } public Throwable(string message) : base(message) { } }
    public class IllegalStateException : Exception { public IllegalStateException(string message) : base(message) { } }

    public class StringBuilder : Object
    {
        readonly System.Text.StringBuilder sb = new System.Text.StringBuilder();
        public StringBuilder() { }
        public StringBuilder(string s) { sb.Append(s); }
        public int Length() => sb.Length;
        public StringBuilder Insert(int offset, string s) { sb.Insert(offset, s); return this; }
        public StringBuilder Append(string s) { sb.Append(s); return this; }
        public StringBuilder Append(object s) { sb.Append(s); return this; }
        public override string ToString() => sb.ToString();
    }

    public interface IRunnable { void Run(); }
    public class Runnable : Object, IRunnable
    {
        readonly Action action;
        public Runnable(Action action) { this.action = action; }
        public void Run() => action();
    }

    public static class JavaSystem
    {
        public static long CurrentTimeMillis() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        /// <summary>
        /// Java's File keeps the path exactly as given and returns it from getPath; this stub turns
        /// it into a full path first, so Path and AbsolutePath always agree.
        /// </summary>
        public File(string path) { AbsolutePath = System.IO.Path.GetFullPath(path); }
        public File(File parent, string name) : this(System.IO.Path.Combine(parent.AbsolutePath, name)) { }
        public File(string parent, string name) : this(System.IO.Path.Combine(parent, name)) { }
        public string AbsolutePath { get; }
        public string Path => AbsolutePath;
        public string Name => System.IO.Path.GetFileName(AbsolutePath);
        public bool Exists() => System.IO.File.Exists(AbsolutePath) || System.IO.Directory.Exists(AbsolutePath);
        public bool IsDirectory => System.IO.Directory.Exists(AbsolutePath);
        /// <summary>
        /// Java's mkdirs returns false when the directory already exists or cannot be made; this
        /// stub always returns true, and a failed creation throws instead.
        /// </summary>
        public bool Mkdirs() { System.IO.Directory.CreateDirectory(AbsolutePath); return true; }
        /// <summary>
        /// Java's mkdir makes only the last directory and fails when its parent is missing; this
        /// stub also creates every missing parent.
        /// </summary>
        public bool Mkdir() => Mkdirs();
        /// <summary>
        /// Java's delete returns false for a directory that is not empty; this stub deletes the
        /// directory and everything in it.
        /// </summary>
        public bool Delete()
        {
            if (System.IO.Directory.Exists(AbsolutePath)) System.IO.Directory.Delete(AbsolutePath, true);
            else if (System.IO.File.Exists(AbsolutePath)) System.IO.File.Delete(AbsolutePath);
            else return false;
            return true;
        }
        public File[] ListFiles()
        {
            if (!IsDirectory) return null;
            var list = new List<File>();
            foreach (var p in System.IO.Directory.GetFileSystemEntries(AbsolutePath)) list.Add(new File(p));
            return list.ToArray();
        }
        public long Length() => System.IO.File.Exists(AbsolutePath) ? new System.IO.FileInfo(AbsolutePath).Length : 0;
        public override string ToString() => AbsolutePath;
    }

    public class IOException : Java.Lang.Exception { public IOException() { } public IOException(string m) : base(m) { } }
}

namespace Java.Util
{
    public class Locale : Java.Lang.Object
    {
        public Locale(string language) { Language = language; }
        public string Language { get; }
        public static Locale Default => new Locale(System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);
    }
}
