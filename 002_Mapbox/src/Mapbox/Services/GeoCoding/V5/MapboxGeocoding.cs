/*
 * Binds the Java geocoding (v5) client, its builder, the service interface's invoker and the
 * answer's models: a query and an access token go in, the places whose names match come back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Runtime;
using Mapbox.Services.GeoCoding.V5.Models;

namespace Mapbox.Services.GeoCoding.V5
{
    /// <summary>
    /// The client's Java object comes from Builder.Build. Its call methods are inherited from
    /// MapboxService.
    /// </summary>
    [global::Android.Runtime.Register("com/mapbox/services/geocoding/v5/MapboxGeocoding", DoNotGenerateAcw = true)]
    public class MapboxGeocoding : Mapbox.Services.Commons.MapboxService
    {
        protected MapboxGeocoding(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Service calls getService on every read and wraps the result as an IGeocodingService.
        /// </summary>
        public IGeocodingService Service =>
            GetObject<IGeocodingService>(JNIEnv.CallObjectMethod(Handle, JNIEnv.GetMethodID(IntPtr.Zero, "getService", "()Lcom/mapbox/services/geocoding/v5/GeocodingService;")), JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// ExecuteCallAsync makes a new callback handler for each call and queues the request with
        /// the inherited EnqueueCall, so it returns at once. The task ends when Retrofit calls
        /// OnResponse or OnFailure: with the feature collection, with the failure, or with an error
        /// holding the HTTP code for an unsuccessful response. The example waits on it with Result.
        /// </summary>
        public Task<CarmenFeatureCollection> ExecuteCallAsync()
        {
            var handler = new Mapbox.Services.Commons.RetrofitCallbackHandler<CarmenFeatureCollection>();
            EnqueueCall(handler);
            return handler.GetResponseAsync();
        }

        [global::Android.Runtime.Register("com/mapbox/services/geocoding/v5/MapboxGeocoding$Builder", DoNotGenerateAcw = true)]
        public class Builder : Mapbox.Services.Commons.MapboxBuilder
        {
            static IntPtr java_class_handle;
            /// <summary>
            /// The builder's Java class is found once and cached. Every setter and build() look up
            /// their methods on it.
            /// </summary>
            static IntPtr class_ref => JNIEnv.FindClass("com/mapbox/services/geocoding/v5/MapboxGeocoding$Builder", ref java_class_handle);

            protected Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            /// <summary>
            /// A new Java builder is made with its no-argument constructor, and this object takes
            /// over its local reference.
            /// </summary>
            public Builder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                SetHandle(JNIEnv.StartCreateInstance(class_ref, JNIEnv.GetMethodID(class_ref, "<init>", "()V")), JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Both setters share Call because each takes one String and returns the builder. Call
            /// wraps whatever builder the Java method returns, which lets the setters chain as in
            /// the example.
            /// </summary>
            Builder Call(string name, JValue arg) =>
                GetObject<Builder>(JNIEnv.CallObjectMethod(Handle, JNIEnv.GetMethodID(class_ref, name, "(Ljava/lang/String;)Lcom/mapbox/services/geocoding/v5/MapboxGeocoding$Builder;"), arg), JniHandleOwnership.TransferLocalRef);

            public Builder SetAccessToken(string accessToken) => Call("setAccessToken", new JValue(JNIEnv.NewString(accessToken)));

            /// <summary>
            /// SetLocation passes the query text. The example gives it the NAME argument.
            /// </summary>
            public Builder SetLocation(string location) => Call("setLocation", new JValue(JNIEnv.NewString(location)));

            /// <summary>
            /// Build goes through _Build and casts the Java object to the client type.
            /// </summary>
            public MapboxGeocoding Build() => _Build().JavaCast<MapboxGeocoding>();

            /// <summary>
            /// _Build returns a plain Java.Lang.Object so it can fill the abstract member of
            /// MapboxBuilder.
            /// </summary>
            public override Java.Lang.Object _Build() =>
                GetObject<Java.Lang.Object>(JNIEnv.CallObjectMethod(Handle, JNIEnv.GetMethodID(class_ref, "build", "()Lcom/mapbox/services/geocoding/v5/MapboxGeocoding;")), JniHandleOwnership.TransferLocalRef);

            /// <summary>
            /// Forwarding lets code that only holds a MapboxBuilder set the token on this builder.
            /// </summary>
            public override Mapbox.Services.Commons.MapboxBuilder _SetAccessToken(string accessToken) => SetAccessToken(accessToken);
        }
    }

    internal class IGeocodingServiceInvoker : Java.Lang.Object, IGeocodingService
    {
        public IGeocodingServiceInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        /// <summary>
        /// The nine arguments are packed in the order of the Java signature: p0 to p6 become Java
        /// strings, p7 stays a Boolean object, and p8 becomes a Java string last. Reordering them
        /// breaks the call.
        /// </summary>
        public Square.Retrofit2.ICall GetCall(string p0, string p1, string p2, string p3, string p4, string p5, string p6, Java.Lang.Boolean p7, string p8)
        {
            var args = new[] { p0, p1, p2, p3, p4, p5, p6 }.Select(s => new JValue(JNIEnv.NewString(s))).Append(new JValue(p7)).Append(new JValue(JNIEnv.NewString(p8))).ToArray();
            return GetObject<Square.Retrofit2.ICall>(JNIEnv.CallObjectMethod(Handle, JNIEnv.GetMethodID(IntPtr.Zero, "getCall", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Boolean;Ljava/lang/String;)Lretrofit2/Call;"), args), JniHandleOwnership.TransferLocalRef);
        }
    }
}

namespace Mapbox.Services.GeoCoding.V5.Models
{
    [global::Android.Runtime.Register("com/mapbox/services/geocoding/v5/models/CarmenFeatureCollection", DoNotGenerateAcw = true)]
    public class CarmenFeatureCollection : Java.Lang.Object
    {
        protected CarmenFeatureCollection(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        /// <summary>
        /// Features calls getFeatures on every read. The example prints its Count and each entry.
        /// </summary>
        public IList<CarmenFeature> Features => JavaList<CarmenFeature>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, JNIEnv.GetMethodID(IntPtr.Zero, "getFeatures", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
    }

    [global::Android.Runtime.Register("com/mapbox/services/geocoding/v5/models/CarmenFeature", DoNotGenerateAcw = true)]
    public class CarmenFeature : Java.Lang.Object
    {
        protected CarmenFeature(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        /// <summary>
        /// PlaceName is the feature's name, read through getPlaceName.
        /// </summary>
        public string PlaceName => JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, JNIEnv.GetMethodID(IntPtr.Zero, "getPlaceName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
        /// <summary>
        /// Center copies the Java double array into a new managed array. The example prints index 1
        /// and then index 0 as lat,lon.
        /// </summary>
        public double[] Center => (double[])JNIEnv.GetArray(JNIEnv.CallObjectMethod(Handle, JNIEnv.GetMethodID(IntPtr.Zero, "getCenter", "()[D")), JniHandleOwnership.TransferLocalRef, typeof(double));
    }
}
