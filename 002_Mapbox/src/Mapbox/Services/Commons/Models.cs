/*
 * Binds the Java position model: a longitude/latitude pair.
 */
using System;
using Android.Runtime;

namespace Mapbox.Services.Commons.Models
{
    [global::Android.Runtime.Register("com/mapbox/services/commons/models/Position", DoNotGenerateAcw = true)]
    public class Position : Java.Lang.Object
    {
        /// <summary>
        /// class_ref looks up the Java class once through FindClass and caches it in
        /// java_class_handle for later calls.
        /// </summary>
        static IntPtr java_class_handle;
        internal static IntPtr class_ref => JNIEnv.FindClass("com/mapbox/services/commons/models/Position", ref java_class_handle);

        protected Position(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// The order is longitude first, the reverse of the lat,lon text that the example accepts.
        /// </summary>
        public static Position FromCoordinates(double longitude, double latitude) =>
            GetObject<Position>(JNIEnv.CallStaticObjectMethod(class_ref, JNIEnv.GetStaticMethodID(class_ref, "fromCoordinates", "(DD)Lcom/mapbox/services/commons/models/Position;"), new JValue(longitude), new JValue(latitude)), JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// Each read is a fresh JNI call, and the method id is looked up again each time.
        /// </summary>
        public double Longitude => JNIEnv.CallDoubleMethod(Handle, JNIEnv.GetMethodID(class_ref, "getLongitude", "()D"));

        public double Latitude => JNIEnv.CallDoubleMethod(Handle, JNIEnv.GetMethodID(class_ref, "getLatitude", "()D"));

        /// <summary>
        /// The output is lat,lon with at most five decimals in the invariant culture: 13.404954,
        /// 52.520008 prints "52.52001,13.40495".
        /// </summary>
        public override string ToString() => FormattableString.Invariant($"{Latitude:0.#####},{Longitude:0.#####}");
    }
}

namespace Mapbox.Services.Commons.GeoJson
{
    internal class NamespaceMarker { }
}
