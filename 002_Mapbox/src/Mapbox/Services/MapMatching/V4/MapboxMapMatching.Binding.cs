/*
 * Binds the Java map-matching client and its builder: a trace of positions and a profile go in,
 * build() checks them, and the client's calls (inherited from MapboxService) run the request.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Mapbox.Services.Commons.Models;

namespace Mapbox.Services.MapMatching.V4
{
    public partial class MapboxMapMatching
    {
        /// <summary>
        /// The new modifier hides an inherited java_class_handle, so this class caches its own Java
        /// class apart from that field.
        /// </summary>
        internal new static IntPtr java_class_handle;
        internal static IntPtr class_ref => JNIEnv.FindClass("com/mapbox/services/mapmatching/v4/MapboxMapMatching", ref java_class_handle);

        protected MapboxMapMatching(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public partial class Builder
        {
            static IntPtr builder_class_handle;
            /// <summary>
            /// The builder's Java class is cached in its own field, separate from the client class
            /// above.
            /// </summary>
            static IntPtr builder_ref => JNIEnv.FindClass("com/mapbox/services/mapmatching/v4/MapboxMapMatching$Builder", ref builder_class_handle);

            protected Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public Builder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // The Java builder is created with its no-argument constructor, and this object
                // takes over the local reference.
                SetHandle(JNIEnv.StartCreateInstance(builder_ref, JNIEnv.GetMethodID(builder_ref, "<init>", "()V")), JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Call takes the signature as an argument because setTrace expects a List while the
            /// other setters expect a String. It wraps the builder that the Java method returns, so
            /// the calls chain.
            /// </summary>
            Builder Call(string name, string signature, JValue arg) =>
                GetObject<Builder>(JNIEnv.CallObjectMethod(Handle, JNIEnv.GetMethodID(builder_ref, name, signature), arg), JniHandleOwnership.TransferLocalRef);

            public Builder SetAccessToken(string accessToken) => Call("setAccessToken", "(Ljava/lang/String;)Lcom/mapbox/services/mapmatching/v4/MapboxMapMatching$Builder;", new JValue(JNIEnv.NewString(accessToken)));

            /// <summary>
            /// The profile string goes to Java as given. The example passes "mapbox.walking", while
            /// its directions request uses "walking".
            /// </summary>
            public Builder SetProfile(string profile) => Call("setProfile", "(Ljava/lang/String;)Lcom/mapbox/services/mapmatching/v4/MapboxMapMatching$Builder;", new JValue(JNIEnv.NewString(profile)));

            /// <summary>
            /// The trace is handed over as a Java list handle in its given order. The example
            /// passes start, middle and end.
            /// </summary>
            public Builder SetTrace(IList<Position> trace) => Call("setTrace", "(Ljava/util/List;)Lcom/mapbox/services/mapmatching/v4/MapboxMapMatching$Builder;", new JValue(JavaList<Position>.ToLocalJniHandle(trace)));

            /// <summary>
            /// build() runs on the Java side, so a rejected trace or profile arrives as a Java
            /// exception from this call.
            /// </summary>
            public MapboxMapMatching Build() =>
                GetObject<MapboxMapMatching>(JNIEnv.CallObjectMethod(Handle, JNIEnv.GetMethodID(builder_ref, "build", "()Lcom/mapbox/services/mapmatching/v4/MapboxMapMatching;")), JniHandleOwnership.TransferLocalRef);
        }
    }
}

namespace Mapbox.Services.MapMatching.V4.Models
{
    /// <summary>The answer: the trace's points, each snapped to the nearest point of the map data.</summary>
    [global::Android.Runtime.Register("com/mapbox/services/mapmatching/v4/models/MapMatchingResponse", DoNotGenerateAcw = true)]
    public class MapMatchingResponse : Java.Lang.Object
    {
        protected MapMatchingResponse(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public string Code => JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, JNIEnv.GetMethodID(IntPtr.Zero, "getCode", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
        /// <summary>
        /// Tracepoints wraps the Java list from getTracepoints. The example prints each Position as
        /// lat,lon.
        /// </summary>
        public IList<Position> Tracepoints => JavaList<Position>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, JNIEnv.GetMethodID(IntPtr.Zero, "getTracepoints", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
        /// <summary>
        /// Names takes the managed object mapped to the list handle and casts it with as, so a peer
        /// that is not an IList&lt;string&gt; gives null instead of throwing.
        /// </summary>
        public IList<string> Names => JNIEnv.Peer(JNIEnv.CallObjectMethod(Handle, JNIEnv.GetMethodID(IntPtr.Zero, "getNames", "()Ljava/util/List;"))) as IList<string>;
    }
}
