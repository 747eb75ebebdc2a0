/*
 * Binds the Java models of a directions (v5) answer: the response, its routes, their legs and the
 * waypoints the coordinates were snapped to.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Mapbox.Services.Directions.V5.Models
{
    /// <summary>
    /// The properties of these models never cache anything. Each read looks up its Java getter by
    /// name and calls it, so values always reflect the Java object.
    /// </summary>
    [global::Android.Runtime.Register("com/mapbox/services/directions/v5/models/DirectionsResponse", DoNotGenerateAcw = true)]
    public class DirectionsResponse : Java.Lang.Object
    {
        protected DirectionsResponse(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        /// <summary>
        /// Code is the Java string from getCode. Its local reference is released into the managed
        /// string.
        /// </summary>
        public string Code => JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, JNIEnv.GetMethodID(IntPtr.Zero, "getCode", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
        /// <summary>
        /// Routes wraps the Java list from getRoutes. The example takes its first route and fails
        /// when the list is empty.
        /// </summary>
        public IList<DirectionsRoute> Routes => JavaList<DirectionsRoute>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, JNIEnv.GetMethodID(IntPtr.Zero, "getRoutes", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
        /// <summary>
        /// Waypoints wraps the list from getWaypoints, read like Routes.
        /// </summary>
        public IList<DirectionsWaypoint> Waypoints => JavaList<DirectionsWaypoint>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, JNIEnv.GetMethodID(IntPtr.Zero, "getWaypoints", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
    }

    [global::Android.Runtime.Register("com/mapbox/services/directions/v5/models/DirectionsRoute", DoNotGenerateAcw = true)]
    public class DirectionsRoute : Java.Lang.Object
    {
        protected DirectionsRoute(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        /// <summary>
        /// The example prints Distance as metres and divides Duration by 60 to print minutes.
        /// </summary>
        public double Distance => JNIEnv.CallDoubleMethod(Handle, JNIEnv.GetMethodID(IntPtr.Zero, "getDistance", "()D"));
        public double Duration => JNIEnv.CallDoubleMethod(Handle, JNIEnv.GetMethodID(IntPtr.Zero, "getDuration", "()D"));
        /// <summary>
        /// Legs wraps the list from getLegs. The example prints each leg's Summary and Distance.
        /// </summary>
        public IList<RouteLeg> Legs => JavaList<RouteLeg>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, JNIEnv.GetMethodID(IntPtr.Zero, "getLegs", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
    }

    [global::Android.Runtime.Register("com/mapbox/services/directions/v5/models/RouteLeg", DoNotGenerateAcw = true)]
    public class RouteLeg : Java.Lang.Object
    {
        protected RouteLeg(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public double Distance => JNIEnv.CallDoubleMethod(Handle, JNIEnv.GetMethodID(IntPtr.Zero, "getDistance", "()D"));
        public double Duration => JNIEnv.CallDoubleMethod(Handle, JNIEnv.GetMethodID(IntPtr.Zero, "getDuration", "()D"));
        /// <summary>
        /// Summary is read through getSummary and turned into a managed string.
        /// </summary>
        public string Summary => JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, JNIEnv.GetMethodID(IntPtr.Zero, "getSummary", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
    }

    [global::Android.Runtime.Register("com/mapbox/services/directions/v5/models/DirectionsWaypoint", DoNotGenerateAcw = true)]
    public class DirectionsWaypoint : Java.Lang.Object
    {
        protected DirectionsWaypoint(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public string Name => JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, JNIEnv.GetMethodID(IntPtr.Zero, "getName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
        /// <summary>
        /// Location copies the Java double array from getLocation into a new managed double[], with
        /// the elements in the order that Java gives them.
        /// </summary>
        public double[] Location => (double[])JNIEnv.GetArray(JNIEnv.CallObjectMethod(Handle, JNIEnv.GetMethodID(IntPtr.Zero, "getLocation", "()[D")), JniHandleOwnership.TransferLocalRef, typeof(double));
    }
}
