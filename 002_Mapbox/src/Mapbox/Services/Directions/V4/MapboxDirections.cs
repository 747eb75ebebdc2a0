/*
 * Lets C# code configure, build and run a Java-held directions request through JNI. A caller
 * creates a Builder and calls its setters, each forwarding to Java and wrapping the builder Java
 * returns; Build has Java build the request and casts it to MapboxDirections. That object forwards
 * run, queue, copy, cancel and base-URL calls to Java, and ExecuteCallAsync turns a queued
 * callback into a Task. Static fields cache the Java class and method IDs after first use, and
 * each member picks virtual or nonvirtual dispatch by runtime type.
 */
using Android.Runtime;
using System;

namespace Mapbox.Services.Directions.V4 {
    
    
    // Metadata.xml XPath class reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections']"
    [global::Android.Runtime.Register("com/mapbox/services/directions/v4/MapboxDirections", DoNotGenerateAcw=true)]
    public class MapboxDirections : global::Mapbox.Services.Commons.MapboxService {
        
        /// <summary>
        /// Wraps a Java object that already exists instead of creating one; the runtime uses it
        /// when a Java reference reaches managed code and needs a wrapper. The transfer argument
        /// says whether this wrapper takes over the given reference or leaves it with the caller.
        /// </summary>
        protected MapboxDirections (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        
        /// <summary>
        /// JNI method ID of the Java constructor that takes a Builder. It stays IntPtr.Zero until
        /// the first construction of an exact MapboxDirections, and from then on the lookup is
        /// reused.
        /// </summary>
        static IntPtr id_ctor_Lcom_mapbox_services_directions_v4_MapboxDirections_Builder_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections']/constructor[@name='MapboxDirections' and count(parameter)=1 and parameter[1][@type='com.mapbox.services.directions.v4.MapboxDirections.Builder']]"
        [Android.Runtime.RegisterAttribute (".ctor", "(Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;)V", "")]
        public unsafe MapboxDirections (global::Mapbox.Services.Directions.V4.MapboxDirections.Builder p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base constructor was given IntPtr.Zero, so a non-zero Handle here means a Java
            // peer was attached during base construction. Creating a second Java object would
            // leave this wrapper bound to only one of the two, so construction stops.
            if (Handle != IntPtr.Zero)
                return;
            
            // The finally block is empty; the builder argument is an existing Java object, so no
            // temporary reference is created that would need releasing.
            try {
                // One JValue slot on the stack carries the builder's Java handle as the single
                // constructor argument. Stack memory is enough because JNI reads the arguments
                // during the call and keeps nothing afterwards.
                JValue* __args = stackalloc JValue [1];
                // The JValue holds the builder's handle, so the managed Builder must still wrap a
                // live Java object when this runs.
                __args [0] = new JValue (p0);
                // For a managed subclass, the Java object must be an instance of that subclass's
                // own Java type, so calls made from Java reach the subclass's overrides.
                // StartCreateInstance resolves that Java type from GetType() rather than using
                // this class's Java class.
                if (GetType () != typeof (MapboxDirections)) {
                    // SetHandle binds the new Java object to this wrapper and takes ownership of
                    // the local reference, so the wrapper keeps the object alive and the temporary
                    // local reference is not leaked.
                    SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                    // Creation is split in two: StartCreateInstance allocates the object and
                    // SetHandle registers the peer, then FinishCreateInstance runs the Java
                    // constructor. Because the peer is registered first, overrides that Java calls
                    // during construction already find this wrapper.
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;)V", __args);
                    // Returning here keeps the exact-type path below from creating a second, plain
                    // MapboxDirections object.
                    return;
                }

                // Exact-type path: the constructor ID is looked up on this class's Java class once
                // and cached, since it is the same for every call.
                if (id_ctor_Lcom_mapbox_services_directions_v4_MapboxDirections_Builder_ == IntPtr.Zero)
                    id_ctor_Lcom_mapbox_services_directions_v4_MapboxDirections_Builder_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;)V");
                // Same ownership rule as the subclass path: the wrapper takes over the local
                // reference returned by StartCreateInstance.
                SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_mapbox_services_directions_v4_MapboxDirections_Builder_, __args),
                        JniHandleOwnership.TransferLocalRef);
                // The constructor runs only after SetHandle, so the builder argument is passed to
                // a Java object that is already tied to this wrapper.
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_mapbox_services_directions_v4_MapboxDirections_Builder_, __args);
            } finally {
            }
        }
        
        /// <summary>
        /// Runs the request asynchronously by queuing it through EnqueueCall with a callback
        /// handler and handing back that handler's task. Awaiting the task yields the
        /// DirectionsResponse the handler produces; the request goes through the same Java
        /// enqueueCall path as a direct EnqueueCall.
        /// </summary>
        public global::System.Threading.Tasks.Task<global::Mapbox.Services.Directions.V4.Models.DirectionsResponse> ExecuteCallAsync ()
        {
            // A single handler object serves as both the callback given to the request and the
            // source of the returned task, which ties the callback and the task to the same
            // request.
            var tcs = new global::Mapbox.Services.Commons.RetrofitCallbackHandler<global::Mapbox.Services.Directions.V4.Models.DirectionsResponse> ();
            // The explicit cast picks the ICallback view of the handler, because EnqueueCall takes
            // an ICallback parameter.
            this.EnqueueCall ((global::Square.Retrofit2.ICallback) tcs);
            // The task is returned at once; the request itself is already queued on the Java side
            // at this point.
            return tcs.GetResponseAsync ();
        }
        
        /// <summary>
        /// Global reference to the Java class, filled on first lookup. The new modifier hides the
        /// base class's field of the same name, so this class caches its own Java class instead of
        /// sharing the base's.
        /// </summary>
        internal static new IntPtr java_class_handle;
        /// <summary>
        /// Each call passes the cached field by ref to FindClass, which performs the lookup the
        /// first time and afterwards returns the stored reference. Every method ID lookup in the
        /// outer class resolves against this class.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/mapbox/services/directions/v4/MapboxDirections", ref java_class_handle);
            }
        }
        
        /// <summary>
        /// The Java class whose implementation is called directly when the runtime type is a
        /// managed subclass; see the dispatch choice in each member.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }
        
        /// <summary>
        /// Compared with GetType() in every member: equality means no managed subclass is involved
        /// and a plain virtual JNI call is enough.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (MapboxDirections); }
        }
        
        /// <summary>
        /// Delegate Java calls into when a managed subclass overrides the Call property; created on
        /// first request and reused afterwards.
        /// </summary>
        static Delegate cb_getCall;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute on Call's getter. The runtime calls it when it registers
        /// native methods for a managed subclass, and the null check makes later registrations
        /// return the same delegate.
        /// </summary>
        static Delegate GetGetCallHandler ()
        {
            if (cb_getCall == null)
                cb_getCall = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCall);
            return cb_getCall;
        }
        
        /// <summary>
        /// Java calls this when getCall is invoked on a managed subclass's Java object. It finds
        /// the managed wrapper for native__this without taking ownership, because the reference
        /// belongs to the calling Java frame, then reads Call so any override runs.
        /// </summary>
        static IntPtr n_GetCall (IntPtr jnienv, IntPtr native__this)
        {
            global::Mapbox.Services.Directions.V4.MapboxDirections __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The result must travel back to Java as a handle, so ToLocalJniHandle creates a new
            // local reference that becomes the native method's return value.
            return JNIEnv.ToLocalJniHandle (__this.Call);
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Cached JNI method ID of Java getCall, filled on the first read of Call.
        /// </summary>
        static IntPtr id_getCall;
        /// <summary>
        /// Reads the Retrofit call object held by the Java directions instance and wraps it as
        /// ICall.
        /// </summary>
        public virtual unsafe global::Square.Retrofit2.ICall Call {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections']/method[@name='getCall' and count(parameter)=0]"
            [Register ("getCall", "()Lretrofit2/Call;", "GetGetCallHandler")]
            get {
                // Looked up against class_ref rather than the runtime class, so the same ID serves
                // every exact-type call.
                if (id_getCall == IntPtr.Zero)
                    id_getCall = JNIEnv.GetMethodID (class_ref, "getCall", "()Lretrofit2/Call;");
                try {
                    // When the runtime type is exactly MapboxDirections, a normal virtual JNI call
                    // is used. For a managed subclass the call is nonvirtual and pinned to this
                    // class's Java implementation: a virtual call would go to the subclass's Java
                    // type, back through n_GetCall into the override, and recurse if the override
                    // calls base.
                    if (GetType () == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Square.Retrofit2.ICall> (JNIEnv.CallObjectMethod  (Handle, id_getCall), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Square.Retrofit2.ICall> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCall", "()Lretrofit2/Call;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }
        
        /// <summary>
        /// Delegate for Java-to-managed calls of getService on a managed subclass; built once and
        /// reused.
        /// </summary>
        static Delegate cb_getService;
#pragma warning disable 0169
        /// <summary>
        /// Returns the cached delegate, creating it on the first registration. The name matches the
        /// connector string in the Register attribute on Service.
        /// </summary>
        static Delegate GetGetServiceHandler ()
        {
            if (cb_getService == null)
                cb_getService = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetService);
            return cb_getService;
        }
        
        /// <summary>
        /// Java enters here when getService runs on a subclass's Java object; the wrapper lookup
        /// uses DoNotTransfer because the incoming reference belongs to Java.
        /// </summary>
        static IntPtr n_GetService (IntPtr jnienv, IntPtr native__this)
        {
            global::Mapbox.Services.Directions.V4.MapboxDirections __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The service wrapper is converted back to a new local JNI reference, which is what
            // the Java caller receives.
            return JNIEnv.ToLocalJniHandle (__this.Service);
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Method ID of Java getService, resolved on first use and kept for later reads.
        /// </summary>
        static IntPtr id_getService;
        /// <summary>
        /// Returns the directions service the Java instance uses, wrapped as IDirectionsService.
        /// </summary>
        public virtual unsafe global::Mapbox.Services.Directions.V4.IDirectionsService Service {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections']/method[@name='getService' and count(parameter)=0]"
            [Register ("getService", "()Lcom/mapbox/services/directions/v4/DirectionsService;", "GetGetServiceHandler")]
            get {
                // The ID is looked up once; later reads of Service skip the JNI lookup.
                if (id_getService == IntPtr.Zero)
                    id_getService = JNIEnv.GetMethodID (class_ref, "getService", "()Lcom/mapbox/services/directions/v4/DirectionsService;");
                try {
                    // Same dispatch rule as Call: virtual call for the exact type, nonvirtual call
                    // on ThresholdClass for subclasses. TransferLocalRef lets the wrapper take
                    // over the returned local reference so it is not leaked.
                    if (GetType () == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.IDirectionsService> (JNIEnv.CallObjectMethod  (Handle, id_getService), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.IDirectionsService> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getService", "()Lcom/mapbox/services/directions/v4/DirectionsService;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }
        
        /// <summary>
        /// Delegate Java uses to reach a managed override of CancelCall; null until the first
        /// registration.
        /// </summary>
        static Delegate cb_cancelCall;
#pragma warning disable 0169
        /// <summary>
        /// Connector named in CancelCall's Register attribute; it caches the delegate so every
        /// registration gets the same instance.
        /// </summary>
        static Delegate GetCancelCallHandler ()
        {
            if (cb_cancelCall == null)
                cb_cancelCall = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelCall);
            return cb_cancelCall;
        }
        
        /// <summary>
        /// Entry point from Java for cancelCall on a subclass's Java object. It returns nothing, so
        /// no reference has to be made for Java.
        /// </summary>
        static void n_CancelCall (IntPtr jnienv, IntPtr native__this)
        {
            global::Mapbox.Services.Directions.V4.MapboxDirections __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Calls the virtual CancelCall, so a managed override runs; an override that calls
            // base goes to the nonvirtual path and does not recurse.
            __this.CancelCall ();
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Cached JNI method ID for Java cancelCall.
        /// </summary>
        static IntPtr id_cancelCall;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections']/method[@name='cancelCall' and count(parameter)=0]"
        [Register ("cancelCall", "()V", "GetCancelCallHandler")]
        public override unsafe void CancelCall ()
        {
            // First use resolves the ID against this class's Java class; later calls reuse it.
            if (id_cancelCall == IntPtr.Zero)
                id_cancelCall = JNIEnv.GetMethodID (class_ref, "cancelCall", "()V");
            try {
                // No arguments and no result, so the only choice here is virtual call for the
                // exact type or nonvirtual call on ThresholdClass for a subclass, which keeps a
                // base call from an override out of a loop.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_cancelCall);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "cancelCall", "()V"));
            } finally {
            }
        }
        
        /// <summary>
        /// Delegate for Java calls into a managed CloneCall override, created lazily.
        /// </summary>
        static Delegate cb_cloneCall;
#pragma warning disable 0169
        /// <summary>
        /// Connector for CloneCall's Register attribute; the same delegate is returned after the
        /// first creation.
        /// </summary>
        static Delegate GetCloneCallHandler ()
        {
            if (cb_cloneCall == null)
                cb_cloneCall = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CloneCall);
            return cb_cloneCall;
        }
        
        /// <summary>
        /// Java reaches this for cloneCall on a subclass's Java object. The managed result is
        /// turned into a local reference so Java receives a usable handle.
        /// </summary>
        static IntPtr n_CloneCall (IntPtr jnienv, IntPtr native__this)
        {
            global::Mapbox.Services.Directions.V4.MapboxDirections __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.CloneCall ());
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Cached JNI method ID for Java cloneCall.
        /// </summary>
        static IntPtr id_cloneCall;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections']/method[@name='cloneCall' and count(parameter)=0]"
        [Register ("cloneCall", "()Lretrofit2/Call;", "GetCloneCallHandler")]
        public override unsafe global::Square.Retrofit2.ICall CloneCall ()
        {
            // The method ID is resolved once against class_ref.
            if (id_cloneCall == IntPtr.Zero)
                id_cloneCall = JNIEnv.GetMethodID (class_ref, "cloneCall", "()Lretrofit2/Call;");
            try {
                // The copy comes back as a local reference; TransferLocalRef hands it to the ICall
                // wrapper, which owns it from then on.
                if (GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Square.Retrofit2.ICall> (JNIEnv.CallObjectMethod  (Handle, id_cloneCall), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Square.Retrofit2.ICall> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "cloneCall", "()Lretrofit2/Call;")), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }
        
        /// <summary>
        /// Delegate for Java calls of enqueueCall that must reach a managed override; null until
        /// first registration.
        /// </summary>
        static Delegate cb_enqueueCall_Lretrofit2_Callback_;
#pragma warning disable 0169
        /// <summary>
        /// Returns the cached connector delegate for EnqueueCall, creating it once.
        /// </summary>
        static Delegate GetEnqueueCall_Lretrofit2_Callback_Handler ()
        {
            if (cb_enqueueCall_Lretrofit2_Callback_ == null)
                cb_enqueueCall_Lretrofit2_Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_EnqueueCall_Lretrofit2_Callback_);
            return cb_enqueueCall_Lretrofit2_Callback_;
        }
        
        /// <summary>
        /// Java enters here when enqueueCall runs on a subclass's Java object. Both the target and
        /// the callback are wrapped with DoNotTransfer, since the Java frame still owns both
        /// references.
        /// </summary>
        static void n_EnqueueCall_Lretrofit2_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Mapbox.Services.Directions.V4.MapboxDirections __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The callback handle is wrapped as ICallback so the managed override receives a typed
            // object rather than a raw pointer.
            global::Square.Retrofit2.ICallback p0 = global::Java.Lang.Object.GetObject<global::Square.Retrofit2.ICallback> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.EnqueueCall (p0);
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Cached JNI method ID for Java enqueueCall.
        /// </summary>
        static IntPtr id_enqueueCall_Lretrofit2_Callback_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections']/method[@name='enqueueCall' and count(parameter)=1 and parameter[1][@type='retrofit2.Callback']]"
        [Register ("enqueueCall", "(Lretrofit2/Callback;)V", "GetEnqueueCall_Lretrofit2_Callback_Handler")]
        public override unsafe void EnqueueCall (global::Square.Retrofit2.ICallback p0)
        {
            // Lookup happens once; every later EnqueueCall reuses the ID.
            if (id_enqueueCall_Lretrofit2_Callback_ == IntPtr.Zero)
                id_enqueueCall_Lretrofit2_Callback_ = JNIEnv.GetMethodID (class_ref, "enqueueCall", "(Lretrofit2/Callback;)V");
            try {
                // One argument slot on the stack holds the callback's handle for the duration of
                // the JNI call.
                JValue* __args = stackalloc JValue [1];
                // The callback is an existing Java object, so its handle is passed as it is and no
                // temporary reference is created, which is why the finally block frees nothing.
                __args [0] = new JValue (p0);
                // Exact type calls enqueueCall virtually; a subclass calls this class's Java
                // implementation nonvirtually so an override that calls base does not loop back
                // into itself.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_enqueueCall_Lretrofit2_Callback_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enqueueCall", "(Lretrofit2/Callback;)V"), __args);
            } finally {
            }
        }
        
        /// <summary>
        /// Delegate Java calls to run a managed override of ExecuteCall; built once.
        /// </summary>
        static Delegate cb_executeCall;
#pragma warning disable 0169
        /// <summary>
        /// Connector named by ExecuteCall's Register attribute; it returns the cached delegate
        /// after the first call.
        /// </summary>
        static Delegate GetExecuteCallHandler ()
        {
            if (cb_executeCall == null)
                cb_executeCall = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ExecuteCall);
            return cb_executeCall;
        }
        
        /// <summary>
        /// Java reaches this for executeCall on a subclass's Java object; the managed Response is
        /// handed back as a new local reference.
        /// </summary>
        static IntPtr n_ExecuteCall (IntPtr jnienv, IntPtr native__this)
        {
            global::Mapbox.Services.Directions.V4.MapboxDirections __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.ExecuteCall ());
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Cached JNI method ID for Java executeCall.
        /// </summary>
        static IntPtr id_executeCall;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections']/method[@name='executeCall' and count(parameter)=0]"
        [Register ("executeCall", "()Lretrofit2/Response;", "GetExecuteCallHandler")]
        public override unsafe global::Square.Retrofit2.Response ExecuteCall ()
        {
            // Resolved once against class_ref and reused for each call.
            if (id_executeCall == IntPtr.Zero)
                id_executeCall = JNIEnv.GetMethodID (class_ref, "executeCall", "()Lretrofit2/Response;");
            try {
                // The Response returned by Java arrives as a local reference; TransferLocalRef
                // hands it to the wrapper so it is released with the wrapper rather than leaked.
                if (GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Square.Retrofit2.Response> (JNIEnv.CallObjectMethod  (Handle, id_executeCall), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Square.Retrofit2.Response> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "executeCall", "()Lretrofit2/Response;")), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }
        
        /// <summary>
        /// Delegate for Java calls of setBaseUrl that need to reach a managed override; created on
        /// demand.
        /// </summary>
        static Delegate cb_setBaseUrl_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Returns the cached connector for SetBaseUrl, creating it the first time.
        /// </summary>
        static Delegate GetSetBaseUrl_Ljava_lang_String_Handler ()
        {
            if (cb_setBaseUrl_Ljava_lang_String_ == null)
                cb_setBaseUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBaseUrl_Ljava_lang_String_);
            return cb_setBaseUrl_Ljava_lang_String_;
        }
        
        /// <summary>
        /// Entry from Java for setBaseUrl on a subclass's Java object. The Java string is read into
        /// a managed string without deleting the reference, which still belongs to the Java caller.
        /// </summary>
        static void n_SetBaseUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Mapbox.Services.Directions.V4.MapboxDirections __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            // The managed SetBaseUrl is virtual, so an override receives the converted string.
            __this.SetBaseUrl (p0);
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Cached JNI method ID for Java setBaseUrl.
        /// </summary>
        static IntPtr id_setBaseUrl_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections']/method[@name='setBaseUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("setBaseUrl", "(Ljava/lang/String;)V", "GetSetBaseUrl_Ljava_lang_String_Handler")]
        public virtual unsafe void SetBaseUrl (string p0)
        {
            // The ID is resolved only on the first call.
            if (id_setBaseUrl_Ljava_lang_String_ == IntPtr.Zero)
                id_setBaseUrl_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBaseUrl", "(Ljava/lang/String;)V");
            // The managed string is copied into a new Java string local reference, which the JNI
            // call needs as its argument; the finally block deletes it.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                // Virtual call for the exact type, nonvirtual call on ThresholdClass for a
                // subclass, with the same single string argument in either case.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_setBaseUrl_Ljava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBaseUrl", "(Ljava/lang/String;)V"), __args);
            } finally {
                // Deleting the local reference in finally frees it whether the call returns or
                // throws, so repeated calls do not fill the JNI local reference table.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }
        
        // Metadata.xml XPath class reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections.Builder']"
        [global::Android.Runtime.Register("com/mapbox/services/directions/v4/MapboxDirections$Builder", DoNotGenerateAcw=true)]
        public class Builder : global::Mapbox.Services.Commons.MapboxBuilder {
            
            /// <summary>
            /// Wraps an existing Java builder; the runtime uses it when a Java builder reference
            /// comes back into managed code, for example from the setters below.
            /// </summary>
            protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
            
            /// <summary>
            /// JNI method ID of the Java builder's no-argument constructor, cached after the first
            /// exact-type construction.
            /// </summary>
            static IntPtr id_ctor;
            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections.Builder']/constructor[@name='MapboxDirections.Builder' and count(parameter)=0]"
            [Register (".ctor", "()V", "")]
            public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // A non-zero Handle means the base constructor already bound a Java peer, so no
                // second Java builder is created.
                if (Handle != IntPtr.Zero)
                    return;
                
                try {
                    // A managed subclass of Builder needs a Java object of its own Java type so
                    // Java calls reach its overrides; StartCreateInstance finds that type from
                    // GetType().
                    if (GetType () != typeof (Builder)) {
                        // The wrapper takes ownership of the new object's local reference before
                        // the Java constructor runs.
                        SetHandle (
                            global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
                            JniHandleOwnership.TransferLocalRef);
                        // The Java constructor runs after the peer is registered, so overrides
                        // called during construction find this wrapper.
                        global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                        // Returning keeps the exact-type path from building a second, plain
                        // builder.
                        return;
                    }

                    // Exact-type path: the no-argument constructor ID is resolved once against
                    // this class's Java class.
                    if (id_ctor == IntPtr.Zero)
                        id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                    // Same two-step creation as the subclass path: allocate and bind first, then
                    // run the constructor.
                    SetHandle (
                            global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
                            JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
                } finally {
                }
            }
            
            /// <summary>
            /// Has the Java builder build the request, reading whatever values the setters stored,
            /// and returns it typed as MapboxDirections. Setters called after Build have no effect
            /// on the object already returned, as far as the Java build method creates a new
            /// instance.
            /// </summary>
            public global::Mapbox.Services.Directions.V4.MapboxDirections Build ()
            {
                // _Build returns the base builder's Java.Lang.Object type; JavaCast converts
                // through the Java object's handle, giving a MapboxDirections wrapper over the
                // same Java object.
                return global::Android.Runtime.Extensions.JavaCast<global::Mapbox.Services.Directions.V4.MapboxDirections> (_Build ());
            }
            
            /// <summary>
            /// Typed front for _SetAccessToken: the override has to keep the base builder's return
            /// type, so this method casts the result back to this Builder so that calls can keep
            /// chaining.
            /// </summary>
            public global::Mapbox.Services.Directions.V4.MapboxDirections.Builder SetAccessToken (string accessToken)
            {
                // JavaCast yields a Builder wrapper over whatever Java builder setAccessToken
                // returned.
                return global::Android.Runtime.Extensions.JavaCast<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (_SetAccessToken (accessToken));
            }
            
            /// <summary>
            /// Global reference to the Java builder class; new hides the outer class's field so the
            /// builder caches its own Java class.
            /// </summary>
            internal new static IntPtr java_class_handle;
            /// <summary>
            /// Resolves the builder's Java class once through FindClass and the cached field; every
            /// builder method ID is looked up against it.
            /// </summary>
            internal new static IntPtr class_ref {
                get {
                    return JNIEnv.FindClass ("com/mapbox/services/directions/v4/MapboxDirections$Builder", ref java_class_handle);
                }
            }
            
            /// <summary>
            /// Java class the nonvirtual path calls into when the runtime type is a subclass of
            /// Builder.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }
            
            /// <summary>
            /// Compared with GetType() in each builder member to choose virtual or nonvirtual
            /// dispatch.
            /// </summary>
            protected override global::System.Type ThresholdType {
                get { return typeof (Builder); }
            }
            
            /// <summary>
            /// Delegate for Java calls of getAccessToken that reach a managed override; created on
            /// demand.
            /// </summary>
            static Delegate cb_getAccessToken;
#pragma warning disable 0169
            /// <summary>
            /// Connector named by the AccessToken getter's Register attribute; it returns the
            /// cached delegate after the first call.
            /// </summary>
            static Delegate GetGetAccessTokenHandler ()
            {
                if (cb_getAccessToken == null)
                    cb_getAccessToken = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAccessToken);
                return cb_getAccessToken;
            }
            
            /// <summary>
            /// Java enters here when getAccessToken runs on a subclass's Java builder and reads the
            /// managed property so any override applies.
            /// </summary>
            static IntPtr n_GetAccessToken (IntPtr jnienv, IntPtr native__this)
            {
                global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The managed string has to go back to Java as a Java string, so NewString creates
                // a local reference that becomes the return value.
                return JNIEnv.NewString (__this.AccessToken);
            }
#pragma warning restore 0169
            
            /// <summary>
            /// Cached JNI method ID for Java getAccessToken.
            /// </summary>
            static IntPtr id_getAccessToken;
            /// <summary>
            /// Reads the access token currently stored in the Java builder. It overrides the base
            /// builder's property, so code holding the base type reaches this implementation too.
            /// </summary>
            public override unsafe string AccessToken {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections.Builder']/method[@name='getAccessToken' and count(parameter)=0]"
                [Register ("getAccessToken", "()Ljava/lang/String;", "GetGetAccessTokenHandler")]
                get {
                    // The ID is resolved once against the builder's Java class.
                    if (id_getAccessToken == IntPtr.Zero)
                        id_getAccessToken = JNIEnv.GetMethodID (class_ref, "getAccessToken", "()Ljava/lang/String;");
                    try {
                        // Exact type calls getAccessToken virtually; a subclass calls this class's
                        // Java implementation nonvirtually. GetString with TransferLocalRef
                        // converts the result and releases the local reference.
                        if (GetType () == ThresholdType)
                            return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAccessToken), JniHandleOwnership.TransferLocalRef);
                        else
                            return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAccessToken", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }
            
            /// <summary>
            /// Delegate for Java calls of getDestination into a managed override; null until first
            /// registration.
            /// </summary>
            static Delegate cb_getDestination;
#pragma warning disable 0169
            /// <summary>
            /// Returns the connector delegate for Destination, creating it once.
            /// </summary>
            static Delegate GetGetDestinationHandler ()
            {
                if (cb_getDestination == null)
                    cb_getDestination = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDestination);
                return cb_getDestination;
            }
            
            /// <summary>
            /// Entry from Java for getDestination on a subclass's builder; the Waypoint from the
            /// managed property is returned as a new local reference.
            /// </summary>
            static IntPtr n_GetDestination (IntPtr jnienv, IntPtr native__this)
            {
                global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.Destination);
            }
#pragma warning restore 0169
            
            /// <summary>
            /// Cached JNI method ID for Java getDestination.
            /// </summary>
            static IntPtr id_getDestination;
            /// <summary>
            /// Returns the end point stored in the Java builder as a Waypoint wrapper, reflecting
            /// the last SetDestination that reached Java.
            /// </summary>
            public virtual unsafe global::Mapbox.Services.Directions.V4.Models.Waypoint Destination {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections.Builder']/method[@name='getDestination' and count(parameter)=0]"
                [Register ("getDestination", "()Lcom/mapbox/services/directions/v4/models/Waypoint;", "GetGetDestinationHandler")]
                get {
                    // Resolved once and reused by each later read.
                    if (id_getDestination == IntPtr.Zero)
                        id_getDestination = JNIEnv.GetMethodID (class_ref, "getDestination", "()Lcom/mapbox/services/directions/v4/models/Waypoint;");
                    try {
                        // The returned Waypoint reference is taken over by its wrapper through
                        // TransferLocalRef, so reading the property repeatedly does not leak local
                        // references.
                        if (GetType () == ThresholdType)
                            return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.Models.Waypoint> (JNIEnv.CallObjectMethod  (Handle, id_getDestination), JniHandleOwnership.TransferLocalRef);
                        else
                            return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.Models.Waypoint> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDestination", "()Lcom/mapbox/services/directions/v4/models/Waypoint;")), JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }
            
            /// <summary>
            /// Delegate for Java calls of getGeometry that must reach a managed override.
            /// </summary>
            static Delegate cb_getGeometry;
#pragma warning disable 0169
            /// <summary>
            /// Connector for the Geometry getter; the delegate is cached after the first creation.
            /// </summary>
            static Delegate GetGetGeometryHandler ()
            {
                if (cb_getGeometry == null)
                    cb_getGeometry = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGeometry);
                return cb_getGeometry;
            }
            
            /// <summary>
            /// Java reaches this for getGeometry on a subclass's builder; the managed string is
            /// handed back as a new Java string.
            /// </summary>
            static IntPtr n_GetGeometry (IntPtr jnienv, IntPtr native__this)
            {
                global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString (__this.Geometry);
            }
#pragma warning restore 0169
            
            /// <summary>
            /// Cached JNI method ID for Java getGeometry.
            /// </summary>
            static IntPtr id_getGeometry;
            /// <summary>
            /// Reads the geometry format string held by the Java builder, as last set through
            /// SetGeometry.
            /// </summary>
            public virtual unsafe string Geometry {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections.Builder']/method[@name='getGeometry' and count(parameter)=0]"
                [Register ("getGeometry", "()Ljava/lang/String;", "GetGetGeometryHandler")]
                get {
                    // One-time ID lookup against the builder's Java class.
                    if (id_getGeometry == IntPtr.Zero)
                        id_getGeometry = JNIEnv.GetMethodID (class_ref, "getGeometry", "()Ljava/lang/String;");
                    try {
                        // Same dispatch rule as the other getters; the Java string result is
                        // converted and its local reference released.
                        if (GetType () == ThresholdType)
                            return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getGeometry), JniHandleOwnership.TransferLocalRef);
                        else
                            return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGeometry", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }
            
            /// <summary>
            /// Delegate for Java calls of getInstructions into a managed override; created lazily.
            /// </summary>
            static Delegate cb_getInstructions;
#pragma warning disable 0169
            /// <summary>
            /// Returns the cached connector delegate for Instructions.
            /// </summary>
            static Delegate GetGetInstructionsHandler ()
            {
                if (cb_getInstructions == null)
                    cb_getInstructions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInstructions);
                return cb_getInstructions;
            }
            
            /// <summary>
            /// Entry from Java for getInstructions on a subclass's builder; the managed string is
            /// returned to Java as a new Java string.
            /// </summary>
            static IntPtr n_GetInstructions (IntPtr jnienv, IntPtr native__this)
            {
                global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString (__this.Instructions);
            }
#pragma warning restore 0169
            
            /// <summary>
            /// Cached JNI method ID for Java getInstructions.
            /// </summary>
            static IntPtr id_getInstructions;
            /// <summary>
            /// Reads the instruction format string stored in the Java builder.
            /// </summary>
            public virtual unsafe string Instructions {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections.Builder']/method[@name='getInstructions' and count(parameter)=0]"
                [Register ("getInstructions", "()Ljava/lang/String;", "GetGetInstructionsHandler")]
                get {
                    // The lookup runs on the first read only.
                    if (id_getInstructions == IntPtr.Zero)
                        id_getInstructions = JNIEnv.GetMethodID (class_ref, "getInstructions", "()Ljava/lang/String;");
                    try {
                        // Exact type dispatches virtually; subclasses call the builder class's
                        // implementation directly so a base call from an override cannot loop.
                        if (GetType () == ThresholdType)
                            return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getInstructions), JniHandleOwnership.TransferLocalRef);
                        else
                            return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInstructions", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }
            
            /// <summary>
            /// Delegate for Java calls of getOrigin that must reach a managed override.
            /// </summary>
            static Delegate cb_getOrigin;
#pragma warning disable 0169
            /// <summary>
            /// Connector named by the Origin getter's Register attribute; it returns the same
            /// delegate after creation.
            /// </summary>
            static Delegate GetGetOriginHandler ()
            {
                if (cb_getOrigin == null)
                    cb_getOrigin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOrigin);
                return cb_getOrigin;
            }
            
            /// <summary>
            /// Java enters here for getOrigin on a subclass's builder; the Waypoint is passed back
            /// as a new local reference.
            /// </summary>
            static IntPtr n_GetOrigin (IntPtr jnienv, IntPtr native__this)
            {
                global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.Origin);
            }
#pragma warning restore 0169
            
            /// <summary>
            /// Cached JNI method ID for Java getOrigin.
            /// </summary>
            static IntPtr id_getOrigin;
            /// <summary>
            /// Returns the start point stored in the Java builder as a Waypoint wrapper.
            /// </summary>
            public virtual unsafe global::Mapbox.Services.Directions.V4.Models.Waypoint Origin {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections.Builder']/method[@name='getOrigin' and count(parameter)=0]"
                [Register ("getOrigin", "()Lcom/mapbox/services/directions/v4/models/Waypoint;", "GetGetOriginHandler")]
                get {
                    // Resolved once against the builder's Java class.
                    if (id_getOrigin == IntPtr.Zero)
                        id_getOrigin = JNIEnv.GetMethodID (class_ref, "getOrigin", "()Lcom/mapbox/services/directions/v4/models/Waypoint;");
                    try {
                        // The Waypoint local reference is handed to its wrapper through
                        // TransferLocalRef, so repeated reads leave no stray references.
                        if (GetType () == ThresholdType)
                            return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.Models.Waypoint> (JNIEnv.CallObjectMethod  (Handle, id_getOrigin), JniHandleOwnership.TransferLocalRef);
                        else
                            return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.Models.Waypoint> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOrigin", "()Lcom/mapbox/services/directions/v4/models/Waypoint;")), JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }
            
            /// <summary>
            /// Delegate for Java calls of getProfile into a managed override.
            /// </summary>
            static Delegate cb_getProfile;
#pragma warning disable 0169
            /// <summary>
            /// Returns the cached connector for Profile, creating it on first use.
            /// </summary>
            static Delegate GetGetProfileHandler ()
            {
                if (cb_getProfile == null)
                    cb_getProfile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProfile);
                return cb_getProfile;
            }
            
            /// <summary>
            /// Java reaches this for getProfile on a subclass's builder; the managed string goes
            /// back as a Java string local reference.
            /// </summary>
            static IntPtr n_GetProfile (IntPtr jnienv, IntPtr native__this)
            {
                global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString (__this.Profile);
            }
#pragma warning restore 0169
            
            /// <summary>
            /// Cached JNI method ID for Java getProfile.
            /// </summary>
            static IntPtr id_getProfile;
            /// <summary>
            /// Reads the travel profile string stored in the Java builder, as last set by
            /// SetProfile.
            /// </summary>
            public virtual unsafe string Profile {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections.Builder']/method[@name='getProfile' and count(parameter)=0]"
                [Register ("getProfile", "()Ljava/lang/String;", "GetGetProfileHandler")]
                get {
                    // First read resolves the ID; later reads reuse it.
                    if (id_getProfile == IntPtr.Zero)
                        id_getProfile = JNIEnv.GetMethodID (class_ref, "getProfile", "()Ljava/lang/String;");
                    try {
                        // Same virtual or nonvirtual choice as the other getters; the result
                        // string's local reference is released after conversion.
                        if (GetType () == ThresholdType)
                            return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getProfile), JniHandleOwnership.TransferLocalRef);
                        else
                            return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProfile", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }
            
            /// <summary>
            /// Delegate for Java calls of getWaypoints into a managed override.
            /// </summary>
            static Delegate cb_getWaypoints;
#pragma warning disable 0169
            /// <summary>
            /// Connector for the Waypoints getter; cached after the first call.
            /// </summary>
            static Delegate GetGetWaypointsHandler ()
            {
                if (cb_getWaypoints == null)
                    cb_getWaypoints = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWaypoints);
                return cb_getWaypoints;
            }
            
            /// <summary>
            /// Entry from Java for getWaypoints on a subclass's builder; the managed string is
            /// returned as a new Java string.
            /// </summary>
            static IntPtr n_GetWaypoints (IntPtr jnienv, IntPtr native__this)
            {
                global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString (__this.Waypoints);
            }
#pragma warning restore 0169
            
            /// <summary>
            /// Cached JNI method ID for Java getWaypoints.
            /// </summary>
            static IntPtr id_getWaypoints;
            /// <summary>
            /// Reads the stops as a single string from the Java builder, unlike SetWaypoints, which
            /// takes a list of Waypoint objects; the string form is whatever the Java getter
            /// produces from them.
            /// </summary>
            public virtual unsafe string Waypoints {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections.Builder']/method[@name='getWaypoints' and count(parameter)=0]"
                [Register ("getWaypoints", "()Ljava/lang/String;", "GetGetWaypointsHandler")]
                get {
                    // Resolved once against the builder's Java class.
                    if (id_getWaypoints == IntPtr.Zero)
                        id_getWaypoints = JNIEnv.GetMethodID (class_ref, "getWaypoints", "()Ljava/lang/String;");
                    try {
                        // Converts the Java string result and releases its local reference;
                        // dispatch follows the same exact-type rule.
                        if (GetType () == ThresholdType)
                            return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getWaypoints), JniHandleOwnership.TransferLocalRef);
                        else
                            return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWaypoints", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }
            
            /// <summary>
            /// Delegate for Java calls of build that must reach a managed override of _Build.
            /// </summary>
            static Delegate cb_build;
#pragma warning disable 0169
            /// <summary>
            /// Connector named by _Build's Register attribute; it returns the cached delegate after
            /// creation.
            /// </summary>
            static Delegate Get_BuildHandler ()
            {
                if (cb_build == null)
                    cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n__Build);
                return cb_build;
            }
            
            /// <summary>
            /// Java's build maps to the managed _Build; the result is turned into a new local
            /// reference for the Java caller.
            /// </summary>
            static IntPtr n__Build (IntPtr jnienv, IntPtr native__this)
            {
                global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this._Build ());
            }
#pragma warning restore 0169
            
            /// <summary>
            /// Cached JNI method ID for Java build.
            /// </summary>
            static IntPtr id_build;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections.Builder']/method[@name='build' and count(parameter)=0]"
            [Register ("build", "()Lcom/mapbox/services/directions/v4/MapboxDirections;", "Get_BuildHandler")]
            public override unsafe global::Java.Lang.Object _Build ()
            {
                // The lookup uses the signature that returns MapboxDirections, so it must match
                // the Java builder's build method exactly or the lookup fails.
                if (id_build == IntPtr.Zero)
                    id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/mapbox/services/directions/v4/MapboxDirections;");
                try {
                    // The built object is wrapped as a plain Java.Lang.Object here; the typed
                    // wrapper comes from Build's JavaCast.
                    if (GetType () == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()Lcom/mapbox/services/directions/v4/MapboxDirections;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            
            /// <summary>
            /// Delegate for Java calls of isAlternatives into a managed override.
            /// </summary>
            static Delegate cb_isAlternatives;
#pragma warning disable 0169
            /// <summary>
            /// Returns the cached connector for IsAlternatives, creating it once.
            /// </summary>
            static Delegate GetIsAlternativesHandler ()
            {
                if (cb_isAlternatives == null)
                    cb_isAlternatives = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_IsAlternatives);
                return cb_isAlternatives;
            }
            
            /// <summary>
            /// Java reaches this for isAlternatives on a subclass's builder; the boxed Boolean is
            /// returned as a new local reference.
            /// </summary>
            static IntPtr n_IsAlternatives (IntPtr jnienv, IntPtr native__this)
            {
                global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.IsAlternatives ());
            }
#pragma warning restore 0169
            
            /// <summary>
            /// Cached JNI method ID for Java isAlternatives.
            /// </summary>
            static IntPtr id_isAlternatives;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections.Builder']/method[@name='isAlternatives' and count(parameter)=0]"
            [Register ("isAlternatives", "()Ljava/lang/Boolean;", "GetIsAlternativesHandler")]
            public virtual unsafe global::Java.Lang.Boolean IsAlternatives ()
            {
                // Resolved once against the builder's Java class.
                if (id_isAlternatives == IntPtr.Zero)
                    id_isAlternatives = JNIEnv.GetMethodID (class_ref, "isAlternatives", "()Ljava/lang/Boolean;");
                try {
                    // The Boolean local reference is handed to its wrapper through
                    // TransferLocalRef; dispatch follows the exact-type rule.
                    if (GetType () == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod  (Handle, id_isAlternatives), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isAlternatives", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            
            /// <summary>
            /// Delegate for Java calls of isSteps into a managed override.
            /// </summary>
            static Delegate cb_isSteps;
#pragma warning disable 0169
            /// <summary>
            /// Connector for IsSteps; the same delegate is returned after the first creation.
            /// </summary>
            static Delegate GetIsStepsHandler ()
            {
                if (cb_isSteps == null)
                    cb_isSteps = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_IsSteps);
                return cb_isSteps;
            }
            
            /// <summary>
            /// Entry from Java for isSteps on a subclass's builder; the boxed result is returned as
            /// a new local reference.
            /// </summary>
            static IntPtr n_IsSteps (IntPtr jnienv, IntPtr native__this)
            {
                global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.IsSteps ());
            }
#pragma warning restore 0169
            
            /// <summary>
            /// Cached JNI method ID for Java isSteps.
            /// </summary>
            static IntPtr id_isSteps;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections.Builder']/method[@name='isSteps' and count(parameter)=0]"
            [Register ("isSteps", "()Ljava/lang/Boolean;", "GetIsStepsHandler")]
            public virtual unsafe global::Java.Lang.Boolean IsSteps ()
            {
                // The lookup runs once; later calls reuse the cached ID.
                if (id_isSteps == IntPtr.Zero)
                    id_isSteps = JNIEnv.GetMethodID (class_ref, "isSteps", "()Ljava/lang/Boolean;");
                try {
                    // Virtual call for the exact type, nonvirtual call on ThresholdClass for
                    // subclasses; the wrapper takes over the returned reference.
                    if (GetType () == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod  (Handle, id_isSteps), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isSteps", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            
            /// <summary>
            /// Delegate for Java calls of setAccessToken into a managed override of
            /// _SetAccessToken.
            /// </summary>
            static Delegate cb_setAccessToken_Ljava_lang_String_;
#pragma warning disable 0169
            /// <summary>
            /// Returns the cached connector named by _SetAccessToken's Register attribute.
            /// </summary>
            static Delegate Get_SetAccessToken_Ljava_lang_String_Handler ()
            {
                if (cb_setAccessToken_Ljava_lang_String_ == null)
                    cb_setAccessToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n__SetAccessToken_Ljava_lang_String_);
                return cb_setAccessToken_Ljava_lang_String_;
            }
            
            /// <summary>
            /// Java's setAccessToken maps to the managed _SetAccessToken. The string is read
            /// without deleting its reference, and the returned builder goes back as a new local
            /// reference.
            /// </summary>
            static IntPtr n__SetAccessToken_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle (__this._SetAccessToken (p0));
                return __ret;
            }
#pragma warning restore 0169
            
            /// <summary>
            /// Cached JNI method ID for Java setAccessToken.
            /// </summary>
            static IntPtr id_setAccessToken_Ljava_lang_String_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections.Builder']/method[@name='setAccessToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("setAccessToken", "(Ljava/lang/String;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;", "Get_SetAccessToken_Ljava_lang_String_Handler")]
            public override unsafe global::Mapbox.Services.Commons.MapboxBuilder _SetAccessToken (string p0)
            {
                // The Java signature returns this Builder's Java type, so the lookup must use this
                // exact descriptor.
                if (id_setAccessToken_Ljava_lang_String_ == IntPtr.Zero)
                    id_setAccessToken_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAccessToken", "(Ljava/lang/String;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;");
                // The token becomes a new Java string local reference for the call; finally
                // deletes it.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_p0);
                    global::Mapbox.Services.Commons.MapboxBuilder __ret;
                    // Exact type calls setAccessToken virtually; subclasses call the builder
                    // class's implementation nonvirtually. The result is wrapped as MapboxBuilder,
                    // matching the override's return type.
                    if (GetType () == ThresholdType)
                        __ret = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Commons.MapboxBuilder> (JNIEnv.CallObjectMethod  (Handle, id_setAccessToken_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                    else
                        __ret = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Commons.MapboxBuilder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAccessToken", "(Ljava/lang/String;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
                    return __ret;
                } finally {
                    // Frees the temporary token string whether the call returns or throws.
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }
            
            /// <summary>
            /// Delegate for Java calls of setAlternatives into a managed override.
            /// </summary>
            static Delegate cb_setAlternatives_Ljava_lang_Boolean_;
#pragma warning disable 0169
            /// <summary>
            /// Connector for SetAlternatives; cached after the first creation.
            /// </summary>
            static Delegate GetSetAlternatives_Ljava_lang_Boolean_Handler ()
            {
                if (cb_setAlternatives_Ljava_lang_Boolean_ == null)
                    cb_setAlternatives_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAlternatives_Ljava_lang_Boolean_);
                return cb_setAlternatives_Ljava_lang_Boolean_;
            }
            
            /// <summary>
            /// Entry from Java for setAlternatives on a subclass's builder. The Boolean is wrapped
            /// without ownership, and the returned builder goes back as a new local reference.
            /// </summary>
            static IntPtr n_SetAlternatives_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetAlternatives (p0));
                return __ret;
            }
#pragma warning restore 0169
            
            /// <summary>
            /// Cached JNI method ID for Java setAlternatives.
            /// </summary>
            static IntPtr id_setAlternatives_Ljava_lang_Boolean_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections.Builder']/method[@name='setAlternatives' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
            [Register ("setAlternatives", "(Ljava/lang/Boolean;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;", "GetSetAlternatives_Ljava_lang_Boolean_Handler")]
            public virtual unsafe global::Mapbox.Services.Directions.V4.MapboxDirections.Builder SetAlternatives (global::Java.Lang.Boolean p0)
            {
                // Resolved once against the builder's Java class.
                if (id_setAlternatives_Ljava_lang_Boolean_ == IntPtr.Zero)
                    id_setAlternatives_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setAlternatives", "(Ljava/lang/Boolean;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;");
                try {
                    JValue* __args = stackalloc JValue [1];
                    // The Boolean is already a Java object, so its handle is passed directly; no
                    // temporary reference is made, which is why, unlike the string setters, the
                    // finally block frees nothing.
                    __args [0] = new JValue (p0);
                    global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __ret;
                    // Same dispatch rule as the other setters; the returned builder reference is
                    // taken over by its wrapper.
                    if (GetType () == ThresholdType)
                        __ret = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setAlternatives_Ljava_lang_Boolean_, __args), JniHandleOwnership.TransferLocalRef);
                    else
                        __ret = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAlternatives", "(Ljava/lang/Boolean;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
                    return __ret;
                } finally {
                }
            }
            
            /// <summary>
            /// Delegate for Java calls of setDestination into a managed override.
            /// </summary>
            static Delegate cb_setDestination_Lcom_mapbox_services_directions_v4_models_Waypoint_;
#pragma warning disable 0169
            /// <summary>
            /// Returns the cached connector for SetDestination, creating it once.
            /// </summary>
            static Delegate GetSetDestination_Lcom_mapbox_services_directions_v4_models_Waypoint_Handler ()
            {
                if (cb_setDestination_Lcom_mapbox_services_directions_v4_models_Waypoint_ == null)
                    cb_setDestination_Lcom_mapbox_services_directions_v4_models_Waypoint_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetDestination_Lcom_mapbox_services_directions_v4_models_Waypoint_);
                return cb_setDestination_Lcom_mapbox_services_directions_v4_models_Waypoint_;
            }
            
            /// <summary>
            /// Java reaches this for setDestination on a subclass's builder; the Waypoint is
            /// wrapped without taking the caller's reference.
            /// </summary>
            static IntPtr n_SetDestination_Lcom_mapbox_services_directions_v4_models_Waypoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Mapbox.Services.Directions.V4.Models.Waypoint p0 = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.Models.Waypoint> (native_p0, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetDestination (p0));
                return __ret;
            }
#pragma warning restore 0169
            
            /// <summary>
            /// Cached JNI method ID for Java setDestination.
            /// </summary>
            static IntPtr id_setDestination_Lcom_mapbox_services_directions_v4_models_Waypoint_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections.Builder']/method[@name='setDestination' and count(parameter)=1 and parameter[1][@type='com.mapbox.services.directions.v4.models.Waypoint']]"
            [Register ("setDestination", "(Lcom/mapbox/services/directions/v4/models/Waypoint;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;", "GetSetDestination_Lcom_mapbox_services_directions_v4_models_Waypoint_Handler")]
            public virtual unsafe global::Mapbox.Services.Directions.V4.MapboxDirections.Builder SetDestination (global::Mapbox.Services.Directions.V4.Models.Waypoint p0)
            {
                // The ID is resolved once.
                if (id_setDestination_Lcom_mapbox_services_directions_v4_models_Waypoint_ == IntPtr.Zero)
                    id_setDestination_Lcom_mapbox_services_directions_v4_models_Waypoint_ = JNIEnv.GetMethodID (class_ref, "setDestination", "(Lcom/mapbox/services/directions/v4/models/Waypoint;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;");
                try {
                    JValue* __args = stackalloc JValue [1];
                    // The Waypoint's existing handle is the argument, so nothing needs releasing
                    // afterwards.
                    __args [0] = new JValue (p0);
                    global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __ret;
                    // Virtual call for the exact type, nonvirtual call for subclasses; the builder
                    // Java returns is wrapped and returned for chaining.
                    if (GetType () == ThresholdType)
                        __ret = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setDestination_Lcom_mapbox_services_directions_v4_models_Waypoint_, __args), JniHandleOwnership.TransferLocalRef);
                    else
                        __ret = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDestination", "(Lcom/mapbox/services/directions/v4/models/Waypoint;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
                    return __ret;
                } finally {
                }
            }
            
            /// <summary>
            /// Delegate for Java calls of setGeometry into a managed override.
            /// </summary>
            static Delegate cb_setGeometry_Ljava_lang_String_;
#pragma warning disable 0169
            /// <summary>
            /// Connector for SetGeometry; the delegate is cached after the first call.
            /// </summary>
            static Delegate GetSetGeometry_Ljava_lang_String_Handler ()
            {
                if (cb_setGeometry_Ljava_lang_String_ == null)
                    cb_setGeometry_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetGeometry_Ljava_lang_String_);
                return cb_setGeometry_Ljava_lang_String_;
            }
            
            /// <summary>
            /// Entry from Java for setGeometry on a subclass's builder; the string is converted
            /// without freeing the caller's reference.
            /// </summary>
            static IntPtr n_SetGeometry_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetGeometry (p0));
                return __ret;
            }
#pragma warning restore 0169
            
            /// <summary>
            /// Cached JNI method ID for Java setGeometry.
            /// </summary>
            static IntPtr id_setGeometry_Ljava_lang_String_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections.Builder']/method[@name='setGeometry' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("setGeometry", "(Ljava/lang/String;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;", "GetSetGeometry_Ljava_lang_String_Handler")]
            public virtual unsafe global::Mapbox.Services.Directions.V4.MapboxDirections.Builder SetGeometry (string p0)
            {
                // Resolved once against the builder's Java class.
                if (id_setGeometry_Ljava_lang_String_ == IntPtr.Zero)
                    id_setGeometry_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setGeometry", "(Ljava/lang/String;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;");
                // Converts the managed string into a Java string local reference for the call; it
                // is freed in finally.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_p0);
                    global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __ret;
                    // Same dispatch rule as the other setters; the returned builder reference is
                    // owned by the new wrapper.
                    if (GetType () == ThresholdType)
                        __ret = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setGeometry_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                    else
                        __ret = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setGeometry", "(Ljava/lang/String;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
                    return __ret;
                } finally {
                    // Releases the temporary string even when the JNI call throws.
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }
            
            /// <summary>
            /// Delegate for Java calls of setInstructions into a managed override.
            /// </summary>
            static Delegate cb_setInstructions_Ljava_lang_String_;
#pragma warning disable 0169
            /// <summary>
            /// Returns the cached connector for SetInstructions.
            /// </summary>
            static Delegate GetSetInstructions_Ljava_lang_String_Handler ()
            {
                if (cb_setInstructions_Ljava_lang_String_ == null)
                    cb_setInstructions_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetInstructions_Ljava_lang_String_);
                return cb_setInstructions_Ljava_lang_String_;
            }
            
            /// <summary>
            /// Java reaches this for setInstructions on a subclass's builder and forwards the
            /// converted string to the virtual method.
            /// </summary>
            static IntPtr n_SetInstructions_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetInstructions (p0));
                return __ret;
            }
#pragma warning restore 0169
            
            /// <summary>
            /// Cached JNI method ID for Java setInstructions.
            /// </summary>
            static IntPtr id_setInstructions_Ljava_lang_String_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections.Builder']/method[@name='setInstructions' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("setInstructions", "(Ljava/lang/String;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;", "GetSetInstructions_Ljava_lang_String_Handler")]
            public virtual unsafe global::Mapbox.Services.Directions.V4.MapboxDirections.Builder SetInstructions (string p0)
            {
                // Looked up once and reused.
                if (id_setInstructions_Ljava_lang_String_ == IntPtr.Zero)
                    id_setInstructions_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setInstructions", "(Ljava/lang/String;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;");
                // A temporary Java string carries the argument across JNI and is deleted in
                // finally.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_p0);
                    global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __ret;
                    // Exact type calls virtually; subclasses call this builder class's
                    // implementation directly so an override's base call does not loop.
                    if (GetType () == ThresholdType)
                        __ret = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setInstructions_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                    else
                        __ret = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInstructions", "(Ljava/lang/String;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
                    return __ret;
                } finally {
                    // Deleting here keeps repeated calls from building up local references.
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }
            
            /// <summary>
            /// Delegate for Java calls of setOrigin into a managed override.
            /// </summary>
            static Delegate cb_setOrigin_Lcom_mapbox_services_directions_v4_models_Waypoint_;
#pragma warning disable 0169
            /// <summary>
            /// Connector for SetOrigin; created once and reused.
            /// </summary>
            static Delegate GetSetOrigin_Lcom_mapbox_services_directions_v4_models_Waypoint_Handler ()
            {
                if (cb_setOrigin_Lcom_mapbox_services_directions_v4_models_Waypoint_ == null)
                    cb_setOrigin_Lcom_mapbox_services_directions_v4_models_Waypoint_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetOrigin_Lcom_mapbox_services_directions_v4_models_Waypoint_);
                return cb_setOrigin_Lcom_mapbox_services_directions_v4_models_Waypoint_;
            }
            
            /// <summary>
            /// Entry from Java for setOrigin on a subclass's builder; the Waypoint is wrapped
            /// without ownership and the returned builder goes back as a new local reference.
            /// </summary>
            static IntPtr n_SetOrigin_Lcom_mapbox_services_directions_v4_models_Waypoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Mapbox.Services.Directions.V4.Models.Waypoint p0 = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.Models.Waypoint> (native_p0, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetOrigin (p0));
                return __ret;
            }
#pragma warning restore 0169
            
            /// <summary>
            /// Cached JNI method ID for Java setOrigin.
            /// </summary>
            static IntPtr id_setOrigin_Lcom_mapbox_services_directions_v4_models_Waypoint_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections.Builder']/method[@name='setOrigin' and count(parameter)=1 and parameter[1][@type='com.mapbox.services.directions.v4.models.Waypoint']]"
            [Register ("setOrigin", "(Lcom/mapbox/services/directions/v4/models/Waypoint;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;", "GetSetOrigin_Lcom_mapbox_services_directions_v4_models_Waypoint_Handler")]
            public virtual unsafe global::Mapbox.Services.Directions.V4.MapboxDirections.Builder SetOrigin (global::Mapbox.Services.Directions.V4.Models.Waypoint p0)
            {
                // Resolved once against the builder's Java class.
                if (id_setOrigin_Lcom_mapbox_services_directions_v4_models_Waypoint_ == IntPtr.Zero)
                    id_setOrigin_Lcom_mapbox_services_directions_v4_models_Waypoint_ = JNIEnv.GetMethodID (class_ref, "setOrigin", "(Lcom/mapbox/services/directions/v4/models/Waypoint;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;");
                try {
                    JValue* __args = stackalloc JValue [1];
                    // Passes the existing handle directly; no temporary reference, so no cleanup
                    // in finally.
                    __args [0] = new JValue (p0);
                    global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __ret;
                    // Same dispatch rule as the other setters; the builder Java returns is wrapped
                    // for chaining.
                    if (GetType () == ThresholdType)
                        __ret = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setOrigin_Lcom_mapbox_services_directions_v4_models_Waypoint_, __args), JniHandleOwnership.TransferLocalRef);
                    else
                        __ret = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOrigin", "(Lcom/mapbox/services/directions/v4/models/Waypoint;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
                    return __ret;
                } finally {
                }
            }
            
            /// <summary>
            /// Delegate for Java calls of setProfile into a managed override.
            /// </summary>
            static Delegate cb_setProfile_Ljava_lang_String_;
#pragma warning disable 0169
            /// <summary>
            /// Returns the cached connector for SetProfile, creating it on first use.
            /// </summary>
            static Delegate GetSetProfile_Ljava_lang_String_Handler ()
            {
                if (cb_setProfile_Ljava_lang_String_ == null)
                    cb_setProfile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetProfile_Ljava_lang_String_);
                return cb_setProfile_Ljava_lang_String_;
            }
            
            /// <summary>
            /// Java reaches this for setProfile on a subclass's builder; the string is read without
            /// freeing the caller's reference.
            /// </summary>
            static IntPtr n_SetProfile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetProfile (p0));
                return __ret;
            }
#pragma warning restore 0169
            
            /// <summary>
            /// Cached JNI method ID for Java setProfile.
            /// </summary>
            static IntPtr id_setProfile_Ljava_lang_String_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections.Builder']/method[@name='setProfile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("setProfile", "(Ljava/lang/String;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;", "GetSetProfile_Ljava_lang_String_Handler")]
            public virtual unsafe global::Mapbox.Services.Directions.V4.MapboxDirections.Builder SetProfile (string p0)
            {
                // Looked up once against class_ref.
                if (id_setProfile_Ljava_lang_String_ == IntPtr.Zero)
                    id_setProfile_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setProfile", "(Ljava/lang/String;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;");
                // The profile string becomes a Java local reference for the duration of the call.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_p0);
                    global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __ret;
                    // Virtual call for the exact type, nonvirtual call on ThresholdClass
                    // otherwise; the returned builder is wrapped with ownership of its reference.
                    if (GetType () == ThresholdType)
                        __ret = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setProfile_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                    else
                        __ret = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setProfile", "(Ljava/lang/String;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
                    return __ret;
                } finally {
                    // The temporary string is freed whether the call returns or throws.
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }
            
            /// <summary>
            /// Delegate for Java calls of setSteps into a managed override.
            /// </summary>
            static Delegate cb_setSteps_Ljava_lang_Boolean_;
#pragma warning disable 0169
            /// <summary>
            /// Connector for SetSteps; cached after the first creation.
            /// </summary>
            static Delegate GetSetSteps_Ljava_lang_Boolean_Handler ()
            {
                if (cb_setSteps_Ljava_lang_Boolean_ == null)
                    cb_setSteps_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetSteps_Ljava_lang_Boolean_);
                return cb_setSteps_Ljava_lang_Boolean_;
            }
            
            /// <summary>
            /// Entry from Java for setSteps on a subclass's builder; the Boolean is wrapped without
            /// taking the caller's reference.
            /// </summary>
            static IntPtr n_SetSteps_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetSteps (p0));
                return __ret;
            }
#pragma warning restore 0169
            
            /// <summary>
            /// Cached JNI method ID for Java setSteps.
            /// </summary>
            static IntPtr id_setSteps_Ljava_lang_Boolean_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections.Builder']/method[@name='setSteps' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
            [Register ("setSteps", "(Ljava/lang/Boolean;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;", "GetSetSteps_Ljava_lang_Boolean_Handler")]
            public virtual unsafe global::Mapbox.Services.Directions.V4.MapboxDirections.Builder SetSteps (global::Java.Lang.Boolean p0)
            {
                // Resolved once against the builder's Java class.
                if (id_setSteps_Ljava_lang_Boolean_ == IntPtr.Zero)
                    id_setSteps_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setSteps", "(Ljava/lang/Boolean;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;");
                try {
                    JValue* __args = stackalloc JValue [1];
                    // The Boolean's own handle is the argument, so the call creates no reference
                    // that needs freeing.
                    __args [0] = new JValue (p0);
                    global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __ret;
                    // Same dispatch rule as the other setters.
                    if (GetType () == ThresholdType)
                        __ret = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setSteps_Ljava_lang_Boolean_, __args), JniHandleOwnership.TransferLocalRef);
                    else
                        __ret = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSteps", "(Ljava/lang/Boolean;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
                    return __ret;
                } finally {
                }
            }
            
            /// <summary>
            /// Delegate for Java calls of setWaypoints into a managed override.
            /// </summary>
            static Delegate cb_setWaypoints_Ljava_util_List_;
#pragma warning disable 0169
            /// <summary>
            /// Returns the cached connector for SetWaypoints, creating it once.
            /// </summary>
            static Delegate GetSetWaypoints_Ljava_util_List_Handler ()
            {
                if (cb_setWaypoints_Ljava_util_List_ == null)
                    cb_setWaypoints_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetWaypoints_Ljava_util_List_);
                return cb_setWaypoints_Ljava_util_List_;
            }
            
            /// <summary>
            /// Java reaches this for setWaypoints on a subclass's builder. The Java list is wrapped
            /// as an IList without taking ownership, so the override sees the caller's list.
            /// </summary>
            static IntPtr n_SetWaypoints_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // FromJniHandle gives a managed IList view of the incoming java.util.List, typed
                // as Waypoint.
                global::System.Collections.Generic.IList<global::Mapbox.Services.Directions.V4.Models.Waypoint> p0 = global::Android.Runtime.JavaList<global::Mapbox.Services.Directions.V4.Models.Waypoint>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetWaypoints (p0));
                return __ret;
            }
#pragma warning restore 0169
            
            /// <summary>
            /// Cached JNI method ID for Java setWaypoints.
            /// </summary>
            static IntPtr id_setWaypoints_Ljava_util_List_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.services.directions.v4']/class[@name='MapboxDirections.Builder']/method[@name='setWaypoints' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.mapbox.services.directions.v4.models.Waypoint&gt;']]"
            [Register ("setWaypoints", "(Ljava/util/List;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;", "GetSetWaypoints_Ljava_util_List_Handler")]
            public virtual unsafe global::Mapbox.Services.Directions.V4.MapboxDirections.Builder SetWaypoints (global::System.Collections.Generic.IList<global::Mapbox.Services.Directions.V4.Models.Waypoint> p0)
            {
                // Resolved once; the descriptor uses the erased java.util.List type, as JNI
                // signatures carry no generic arguments.
                if (id_setWaypoints_Ljava_util_List_ == IntPtr.Zero)
                    id_setWaypoints_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setWaypoints", "(Ljava/util/List;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;");
                // Turns the managed list into a java.util.List local reference that JNI can pass;
                // it is deleted in finally.
                IntPtr native_p0 = global::Android.Runtime.JavaList<global::Mapbox.Services.Directions.V4.Models.Waypoint>.ToLocalJniHandle (p0);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_p0);
                    global::Mapbox.Services.Directions.V4.MapboxDirections.Builder __ret;
                    // Exact type calls setWaypoints virtually; subclasses call the builder class's
                    // implementation nonvirtually. The returned builder is wrapped for chaining.
                    if (GetType () == ThresholdType)
                        __ret = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setWaypoints_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
                    else
                        __ret = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V4.MapboxDirections.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWaypoints", "(Ljava/util/List;)Lcom/mapbox/services/directions/v4/MapboxDirections$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
                    return __ret;
                } finally {
                    // Frees the list's local reference even if the call throws, so repeated calls
                    // do not leak references.
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }
        }
    }
}
