// Stand-in for the Android Java runtime's JNI surface used by the map-services bindings. There is
// no Java VM here: a JNI handle names a C# object in a table. Java-side classes are C# classes
// marked [JavaClass("java/name")]; a method id names a method, which is called by reflection with
// the arguments unpacked from their JValues. Managed Java.Lang.Object instances have handles too,
// so the Java side can call back into them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
    /// <summary>Marks a C# class as the Java-side implementation of a Java class.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    public struct JValue
    {
        public IntPtr l; public bool z; public int i; public long j; public double d;
        public JValue(IntPtr handle) : this() { l = handle; }
        public JValue(IJavaObject value) : this() { l = JNIEnv.Ref(value); }
        public JValue(bool value) : this() { z = value; }
        public JValue(int value) : this() { i = value; }
        public JValue(long value) : this() { j = value; }
        public JValue(double value) : this() { d = value; }
    }

    public static class JNIEnv
    {
        static readonly Dictionary<IntPtr, object> objects = new Dictionary<IntPtr, object>();
        static readonly Dictionary<IntPtr, WeakReference<Java.Lang.Object>> wrappers = new Dictionary<IntPtr, WeakReference<Java.Lang.Object>>();
        static readonly List<(string name, string signature)> methods = new List<(string, string)>();
        static long next;

        internal static IntPtr NewHandle() => new IntPtr(System.Threading.Interlocked.Increment(ref next));

        /// <summary>The object a handle names (null for IntPtr.Zero).</summary>
        public static object Peer(IntPtr handle) { lock (objects) return handle == IntPtr.Zero ? null : objects.TryGetValue(handle, out var o) ? o : throw new ArgumentException("invalid JNI handle " + handle); }

        /// <summary>
        /// A handle for an object handed to the Java side. A Java.Lang.Object keeps its own handle and
        /// enters the table only now, so objects never handed over (the app's views) are not kept.
        /// </summary>
        public static IntPtr Ref(object value)
        {
            if (value == null) return IntPtr.Zero;
            if (value is IJavaObject o)
            {
                lock (objects) objects.TryAdd(o.Handle, o);
                return o.Handle;
            }
            var h = NewHandle();
            lock (objects) objects[h] = value;
            return h;
        }

        internal static void Bind(IntPtr handle, Java.Lang.Object wrapper) { lock (wrappers) wrappers[handle] = new WeakReference<Java.Lang.Object>(wrapper); }
        internal static Java.Lang.Object Wrapper(IntPtr handle) { lock (wrappers) return wrappers.TryGetValue(handle, out var w) && w.TryGetTarget(out var o) ? o : null; }

        static Type[] javaTypes;
        static Type JavaType(string name)
        {
            if (javaTypes == null)
            {
                foreach (var dll in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
                    try { if (!AppDomain.CurrentDomain.GetAssemblies().Any(a => !a.IsDynamic && a.Location == dll)) Assembly.LoadFrom(dll); } catch (Exception) { }
                javaTypes = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (Exception) { return new Type[0]; } })
                    .Where(t => t.GetCustomAttribute<JavaClassAttribute>() != null).ToArray();
            }
            return javaTypes.FirstOrDefault(t => t.GetCustomAttribute<JavaClassAttribute>().Name == name)
                ?? throw new Java.Lang.Exception("java.lang.NoClassDefFoundError: " + name);
        }

        public static IntPtr FindClass(string name) => Ref(JavaType(name));
        public static IntPtr FindClass(string name, ref IntPtr cache) => cache != IntPtr.Zero ? cache : (cache = FindClass(name));

        /// <summary>
        /// Real JNI resolves the method in the given class and throws NoSuchMethodError at once
        /// when it is missing; this stub ignores the class and only records the name and signature,
        /// so the lookup happens at call time, by name and argument count only.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr type, string name, string signature)
        {
            lock (methods)
            {
                var i = methods.IndexOf((name, signature));
                if (i < 0) { methods.Add((name, signature)); i = methods.Count - 1; }
                return new IntPtr(i + 1);
            }
        }
        public static IntPtr GetStaticMethodID(IntPtr type, string name, string signature) => GetMethodID(type, name, signature);

        /// <summary>Calls the named method of the Java-side object (or class, for static methods).</summary>
        static object Invoke(object target, IntPtr method, JValue[] args)
        {
            var (name, _) = methods[(int)method - 1];
            args ??= new JValue[0];
            var type = target as Type ?? target.GetType();
            var flags = BindingFlags.Public | (target is Type ? BindingFlags.Static : BindingFlags.Instance);
            var m = type.GetMethods(flags).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length)
                ?? throw new Java.Lang.Exception("java.lang.NoSuchMethodError: " + name);
            var parameters = m.GetParameters().Select((p, i) => Unpack(args[i], p.ParameterType)).ToArray();
            try { return m.Invoke(target is Type ? null : target, parameters); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        static object Unpack(JValue v, Type type)
        {
            if (type == typeof(bool)) return v.z;
            if (type == typeof(int)) return v.i;
            if (type == typeof(long)) return v.j;
            if (type == typeof(double)) return v.d;
            var value = Peer(v.l);
            return value is Java.Lang.String s && type == typeof(string) ? s.ToString() : value;
        }

        /// <summary>The number of arguments a JNI signature such as "(Ljava/lang/String;[DZ)V" takes.</summary>
        static int Arguments(string signature)
        {
            int n = 0;
            for (int i = 1; signature[i] != ')'; i++)
            {
                while (signature[i] == '[') i++;
                if (signature[i] == 'L') i = signature.IndexOf(';', i);
                n++;
            }
            return n;
        }

        static unsafe JValue[] Read(JValue* args, string signature)
        {
            var values = new JValue[args == null ? 0 : Arguments(signature)];
            for (int i = 0; i < values.Length; i++) values[i] = args[i];
            return values;
        }

        static string Signature(IntPtr method) { lock (methods) return methods[(int)method - 1].signature; }

        public static unsafe IntPtr CallObjectMethod(IntPtr obj, IntPtr method, JValue* args) => CallObjectMethod(obj, method, Read(args, Signature(method)));
        /// <summary>
        /// Real nonvirtual calls run the implementation of the given class; this stub ignores that
        /// class and dispatches on the object's own type.
        /// </summary>
        public static unsafe IntPtr CallNonvirtualObjectMethod(IntPtr obj, IntPtr type, IntPtr method, JValue* args) => CallObjectMethod(obj, method, Read(args, Signature(method)));
        public static unsafe void CallVoidMethod(IntPtr obj, IntPtr method, JValue* args) => CallVoidMethod(obj, method, Read(args, Signature(method)));
        public static unsafe void CallNonvirtualVoidMethod(IntPtr obj, IntPtr type, IntPtr method, JValue* args) => CallVoidMethod(obj, method, Read(args, Signature(method)));
        public static unsafe IntPtr StartCreateInstance(Type type, string signature, JValue* args) => StartCreateInstance(type, signature, Read(args, signature));
        public static unsafe IntPtr StartCreateInstance(IntPtr type, IntPtr constructor, JValue* args) => StartCreateInstance(type, constructor, Read(args, Signature(constructor)));
        /// <summary>
        /// In Xamarin.Android this runs the Java constructor on the allocated object; here
        /// StartCreateInstance has already built the object, so these do nothing.
        /// </summary>
        public static unsafe void FinishCreateInstance(IntPtr instance, string signature, JValue* args) { }
        public static unsafe void FinishCreateInstance(IntPtr instance, IntPtr type, IntPtr constructor, JValue* args) { }

        public static IntPtr CallObjectMethod(IntPtr obj, IntPtr method, params JValue[] args) => Ref(Invoke(Peer(obj), method, args));
        public static IntPtr CallNonvirtualObjectMethod(IntPtr obj, IntPtr type, IntPtr method, params JValue[] args) => CallObjectMethod(obj, method, args);
        public static IntPtr CallStaticObjectMethod(IntPtr type, IntPtr method, params JValue[] args) => Ref(Invoke(Peer(type), method, args));
        public static void CallVoidMethod(IntPtr obj, IntPtr method, params JValue[] args) => Invoke(Peer(obj), method, args);
        public static void CallNonvirtualVoidMethod(IntPtr obj, IntPtr type, IntPtr method, params JValue[] args) => Invoke(Peer(obj), method, args);
        public static bool CallBooleanMethod(IntPtr obj, IntPtr method, params JValue[] args) => (bool)Invoke(Peer(obj), method, args);
        public static double CallDoubleMethod(IntPtr obj, IntPtr method, params JValue[] args) => Convert.ToDouble(Invoke(Peer(obj), method, args));
        public static int CallIntMethod(IntPtr obj, IntPtr method, params JValue[] args) => Convert.ToInt32(Invoke(Peer(obj), method, args));

        /// <summary>Creates the Java-side object: of the class, or of the Java class registered for a managed type.</summary>
        public static IntPtr StartCreateInstance(IntPtr type, IntPtr constructor, params JValue[] args) =>
            Ref(Activator.CreateInstance((Type)Peer(type), (args ?? new JValue[0]).Select(a => Peer(a.l)).ToArray()));
        /// <summary>
        /// The constructor signature is ignored; Activator picks the constructor from the objects
        /// named by the arguments' handles.
        /// </summary>
        public static IntPtr StartCreateInstance(Type type, string signature, params JValue[] args)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var register = t.GetCustomAttribute<RegisterAttribute>(false);
                if (register != null) return StartCreateInstance(FindClass(register.Name), IntPtr.Zero, args);
            }
            throw new Java.Lang.Exception("no Java class for " + type);
        }
        public static void FinishCreateInstance(IntPtr instance, string signature, params JValue[] args) { }
        public static void FinishCreateInstance(IntPtr instance, IntPtr type, IntPtr constructor, params JValue[] args) { }

        public static IntPtr NewString(string value) => value == null ? IntPtr.Zero : Ref(value);
        public static string GetString(IntPtr handle, JniHandleOwnership transfer) => Peer(handle)?.ToString();
        /// <summary>
        /// Real JNI frees the local reference here; this stub keeps every handle in its table.
        /// </summary>
        public static void DeleteLocalRef(IntPtr handle) { }
        public static IntPtr ToLocalJniHandle(IJavaObject value) => Ref(value);
        public static IntPtr NewArray(double[] values) => values == null ? IntPtr.Zero : Ref(values.ToArray());
        /// <summary>
        /// Xamarin.Android copies the Java array into a new managed array; this stub ignores
        /// elementType and returns the stored array itself.
        /// </summary>
        public static Array GetArray(IntPtr handle, JniHandleOwnership transfer, Type elementType) => (Array)Peer(handle);
        public static void CopyArray(double[] source, IntPtr destination) => Array.Copy(source, (double[])Peer(destination), source.Length);
        public static void CopyArray(IntPtr source, double[] destination) => Array.Copy((double[])Peer(source), destination, destination.Length);
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Xamarin.Android wraps the delegate so that exceptions are marshaled across JNI; this
        /// stub returns it unchanged.
        /// </summary>
        public static Delegate CreateDelegate(Delegate d) => d;
    }

    /// <summary>A Java list seen as a managed list of its items' wrappers.</summary>
    public static class JavaList<T> where T : class, IJavaObject
    {
        /// <summary>
        /// Xamarin.Android returns a list that stays backed by the Java list; this stub returns a
        /// new List, so changes to it do not reach the Java side.
        /// </summary>
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) =>
            (JNIEnv.Peer(handle) as System.Collections.IEnumerable)?.Cast<object>().Select(o => Java.Lang.Object.GetObject<T>(JNIEnv.Ref(o), JniHandleOwnership.DoNotTransfer)).ToList();
        public static IntPtr ToLocalJniHandle(IList<T> items) =>
            items == null ? IntPtr.Zero : JNIEnv.Ref(items.Select(i => JNIEnv.Peer(JNIEnv.Ref(i))).ToList());
    }

    /// <summary>Java class name to managed type, from the tables the bindings register.</summary>
    public static class TypeManager
    {
        static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>>();
        public static void RegisterPackages(string[] names, Converter<string, Type>[] lookups)
        {
            for (int i = 0; i < names.Length; i++) packages[names[i]] = lookups[i];
        }
        public static string LookupTypeMapping(string[] mappings, string javaType) =>
            mappings.Select(m => m.Split(':')).Where(p => p[0] == javaType).Select(p => p[1].Replace('/', '+')).FirstOrDefault();
    }
}
