/*
 * Binds the Java side of directions (v4) that its client names: the waypoint model, the response
 * and the Retrofit service interface.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Mapbox.Services.Directions.V4.Models
{
    [global::Android.Runtime.Register("com/mapbox/services/directions/v4/models/Waypoint", DoNotGenerateAcw = true)]
    public class Waypoint : Java.Lang.Object
    {
        static IntPtr java_class_handle;
        /// <summary>
        /// The Java class is found once and cached in java_class_handle, shared by the constructor
        /// and the getters.
        /// </summary>
        static IntPtr class_ref => JNIEnv.FindClass("com/mapbox/services/directions/v4/models/Waypoint", ref java_class_handle);

        protected Waypoint(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// The base gets no handle. SetHandle then takes over the local reference of the Java
        /// instance made by the two-argument constructor, so this object owns that reference.
        /// </summary>
        public Waypoint(double longitude, double latitude) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            SetHandle(JNIEnv.StartCreateInstance(class_ref, JNIEnv.GetMethodID(class_ref, "<init>", "(DD)V"), new JValue(new Java.Lang.Double(longitude)), new JValue(new Java.Lang.Double(latitude))), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Each getter calls Java on every read and nothing is cached on the managed side.
        /// </summary>
        public double Longitude => JNIEnv.CallDoubleMethod(Handle, JNIEnv.GetMethodID(class_ref, "getLongitude", "()D"));
        public double Latitude => JNIEnv.CallDoubleMethod(Handle, JNIEnv.GetMethodID(class_ref, "getLatitude", "()D"));
    }

    [global::Android.Runtime.Register("com/mapbox/services/directions/v4/models/DirectionsResponse", DoNotGenerateAcw = true)]
    public class DirectionsResponse : Java.Lang.Object
    {
        protected DirectionsResponse(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        /// <summary>
        /// Every read calls getRoutes again and wraps the returned Java list. The local reference
        /// passes to the wrapper.
        /// </summary>
        public IList<Mapbox.Services.Directions.V5.Models.DirectionsRoute> Routes => JavaList<Mapbox.Services.Directions.V5.Models.DirectionsRoute>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, JNIEnv.GetMethodID(IntPtr.Zero, "getRoutes", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
    }
}

namespace Mapbox.Services.Directions.V4
{
    /// <summary>
    /// The third Register argument names IDirectionsServiceInvoker, the type that wraps a Java
    /// object of this interface when it reaches managed code.
    /// </summary>
    [global::Android.Runtime.Register("com/mapbox/services/directions/v4/DirectionsService", "", "Mapbox.Services.Directions.V4.IDirectionsServiceInvoker")]
    public interface IDirectionsService : IJavaObject, IDisposable
    {
    }

    /// <summary>
    /// The interface declares no members, so the invoker only holds the Java handle.
    /// </summary>
    internal class IDirectionsServiceInvoker : Java.Lang.Object, IDirectionsService
    {
        public IDirectionsServiceInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
