/*
 * Exposes a Java directions client and its request builder to C# through JNI. Builder collects the
 * request settings: access token, origin, destination or a coordinate list, profile, overview,
 * radiuses, user and boolean options. Its Build produces a MapboxDirections whose call methods run
 * the request: ExecuteCall waits for the Java call to return, while EnqueueCall and
 * ExecuteCallAsync deliver the result later. Each wrapper looks up its Java method ID on first use
 * and then calls the Java method virtually, or non-virtually when the instance is a managed
 * subclass. The n_ callbacks carry Java calls back into managed overrides.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Mapbox.Services.Directions.V5 {

	/// <summary>
	/// Binding for the Java 
	/// <code>MapboxDirections</code>
	///  client of the directions API.
	/// </summary>
	[global::Android.Runtime.Register ("com/mapbox/services/directions/v5/MapboxDirections", DoNotGenerateAcw=true)]
	public class MapboxDirections : global::Mapbox.Services.Commons.MapboxService {
		/// <summary>
		/// JNI handle for the Java class, filled on the first class_ref lookup and reused
		/// afterwards. It is declared new so this class keeps its own cache instead of sharing the
		/// base class's field, which belongs to a different Java class.
		/// </summary>
		internal new static IntPtr java_class_handle;

		/// <summary>
		/// Wraps an existing Java object, and transfer says whether this wrapper takes over the
		/// given JNI reference. This is the path taken when a Java object of this class reaches
		/// managed code, for example the result of Builder._Build wrapped through JavaCast.
		/// </summary>
		protected MapboxDirections (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// <para>Enqueues the API request and returns its result asynchronously.</para>
		/// </summary>
		/// <returns>
		/// <para>A task that completes with the <code>DirectionsResponse</code> of the API call.</para>
		/// </returns>
		public System.Threading.Tasks.Task<global::Mapbox.Services.Directions.V5.Models.DirectionsResponse> ExecuteCallAsync ()
		{
			// The handler must exist before the request starts, because it is the Retrofit
			// callback that receives the response or the failure. Its task is what the caller
			// awaits.
			var result = new Mapbox.Services.Commons.RetrofitCallbackHandler<global::Mapbox.Services.Directions.V5.Models.DirectionsResponse> ();
			// Starts the request through the Java enqueueCall, which returns without waiting; the
			// outcome arrives later through the handler's callback methods.
			EnqueueCall (result);
			// The task comes from the same handler passed to EnqueueCall, so it completes only
			// when that callback fires; nothing in this method waits.
			return result.GetResponseAsync ();
		}

		/// <summary>
		/// Resolves the Java class by its JNI name. Passing java_class_handle by ref lets the
		/// lookup run once, and later reads return the stored handle. Every method ID lookup in
		/// this class starts from it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/mapbox/services/directions/v5/MapboxDirections", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together decide how each wrapper calls into Java. When
		/// the runtime type equals ThresholdType, a plain virtual call is made with the cached ID.
		/// Otherwise the instance is a managed subclass, and the call is made non-virtually against
		/// ThresholdClass. That runs this Java class's own implementation instead of dispatching
		/// back into the subclass override, which would call itself again.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared against GetType() in every wrapper below. A subclass inherits this value, so
		/// its calls take the non-virtual branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (MapboxDirections); }
		}

		/// <summary>
		/// Delegate cached for Java calls of cancelCall into a managed override;
		/// GetCancelCallHandler builds it once.
		/// </summary>
		static Delegate cb_cancelCall;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on CancelCall. The runtime asks for it when a managed
		/// subclass overrides CancelCall, so that Java calls to cancelCall on such an object reach
		/// the override.
		/// </summary>
		static Delegate GetCancelCallHandler ()
		{
			// Created lazily and reused. JNINativeWrapper.CreateDelegate wraps n_CancelCall in a
			// form the runtime can register as the Java native method.
			if (cb_cancelCall == null)
				cb_cancelCall = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelCall);
			return cb_cancelCall;
		}

		/// <summary>
		/// Entry point from Java, where jnienv and native__this are the raw JNI environment and
		/// receiver. DoNotTransfer is used because the reference belongs to the Java caller and
		/// must not be released by the wrapper.
		/// </summary>
		static void n_CancelCall (IntPtr jnienv, IntPtr native__this)
		{
			global::Mapbox.Services.Directions.V5.MapboxDirections __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a subclass override runs. If the override calls the base, the
			// base goes to Java non-virtually and does not loop back here.
			__this.CancelCall ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for cancelCall, zero until the first call looks it up. JNI method IDs stay
		/// valid while the class is loaded, so one lookup serves every instance.
		/// </summary>
		static IntPtr id_cancelCall;
		[global::Android.Runtime.Register ("cancelCall", "()V", "GetCancelCallHandler")]
		public override unsafe void CancelCall ()
		{
			// The "()V" signature (no arguments, void result) must match the Java method exactly,
			// or the lookup fails.
			if (id_cancelCall == IntPtr.Zero)
				id_cancelCall = JNIEnv.GetMethodID (class_ref, "cancelCall", "()V");
			try {

				// For the exact type the cached ID is used. For a subclass the ID is looked up
				// against ThresholdClass on every call instead of being cached, and is then
				// invoked non-virtually.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_cancelCall);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "cancelCall", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cached for Java calls of cloneCall into a managed override.
		/// </summary>
		static Delegate cb_cloneCall;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as GetCancelCallHandler. It uses a Func because cloneCall returns an
		/// object handle.
		/// </summary>
		static Delegate GetCloneCallHandler ()
		{
			if (cb_cloneCall == null)
				cb_cloneCall = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CloneCall);
			return cb_cloneCall;
		}

		/// <summary>
		/// The cloned call goes back to Java as a new local reference, so the Java caller holds a
		/// valid handle of its own.
		/// </summary>
		static IntPtr n_CloneCall (IntPtr jnienv, IntPtr native__this)
		{
			global::Mapbox.Services.Directions.V5.MapboxDirections __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CloneCall ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for cloneCall; its signature returns a retrofit2.Call.
		/// </summary>
		static IntPtr id_cloneCall;
		[global::Android.Runtime.Register ("cloneCall", "()Lretrofit2/Call;", "GetCloneCallHandler")]
		public override unsafe global::Square.Retrofit2.ICall CloneCall ()
		{
			if (id_cloneCall == IntPtr.Zero)
				id_cloneCall = JNIEnv.GetMethodID (class_ref, "cloneCall", "()Lretrofit2/Call;");
			try {

				// TransferLocalRef hands the local reference from the Java call to the returned
				// ICall wrapper, which then owns it and releases it.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Square.Retrofit2.ICall> (JNIEnv.CallObjectMethod  (Handle, id_cloneCall), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Square.Retrofit2.ICall> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "cloneCall", "()Lretrofit2/Call;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cached for Java enqueueCall calls into a managed override.
		/// </summary>
		static Delegate cb_enqueueCall_Lretrofit2_Callback_;
#pragma warning disable 0169
		static Delegate GetEnqueueCall_Lretrofit2_Callback_Handler ()
		{
			if (cb_enqueueCall_Lretrofit2_Callback_ == null)
				cb_enqueueCall_Lretrofit2_Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_EnqueueCall_Lretrofit2_Callback_);
			return cb_enqueueCall_Lretrofit2_Callback_;
		}

		/// <summary>
		/// The receiver and the callback argument are both borrowed references (DoNotTransfer). The
		/// callback wrapper must not free a reference the Java caller still owns.
		/// </summary>
		static void n_EnqueueCall_Lretrofit2_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Mapbox.Services.Directions.V5.MapboxDirections __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Square.Retrofit2.ICallback p0 = global::Java.Lang.Object.GetObject<global::Square.Retrofit2.ICallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.EnqueueCall (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for enqueueCall(Callback); ExecuteCallAsync depends on this wrapper.
		/// </summary>
		static IntPtr id_enqueueCall_Lretrofit2_Callback_;
		[global::Android.Runtime.Register ("enqueueCall", "(Lretrofit2/Callback;)V", "GetEnqueueCall_Lretrofit2_Callback_Handler")]
		public override unsafe void EnqueueCall (global::Square.Retrofit2.ICallback p0)
		{
			if (id_enqueueCall_Lretrofit2_Callback_ == IntPtr.Zero)
				id_enqueueCall_Lretrofit2_Callback_ = JNIEnv.GetMethodID (class_ref, "enqueueCall", "(Lretrofit2/Callback;)V");
			try {
				// Uses one JNI argument slot on the stack. JValue(p0) takes the callback's
				// existing Java handle, so no local reference is created and nothing needs
				// deleting afterwards.
				JValue *__args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_enqueueCall_Lretrofit2_Callback_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enqueueCall", "(Lretrofit2/Callback;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cached for Java executeCall calls into a managed override.
		/// </summary>
		static Delegate cb_executeCall;
#pragma warning disable 0169
		static Delegate GetExecuteCallHandler ()
		{
			if (cb_executeCall == null)
				cb_executeCall = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ExecuteCall);
			return cb_executeCall;
		}

		/// <summary>
		/// The managed Response goes back to the Java caller as a new local reference.
		/// </summary>
		static IntPtr n_ExecuteCall (IntPtr jnienv, IntPtr native__this)
		{
			global::Mapbox.Services.Directions.V5.MapboxDirections __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ExecuteCall ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for executeCall, which returns a retrofit2.Response.
		/// </summary>
		static IntPtr id_executeCall;
		[global::Android.Runtime.Register ("executeCall", "()Lretrofit2/Response;", "GetExecuteCallHandler")]
		public override unsafe global::Square.Retrofit2.Response ExecuteCall ()
		{
			// The managed call returns only when the Java executeCall does, and it yields the raw
			// Retrofit Response. ExecuteCallAsync is the variant that does not wait.
			if (id_executeCall == IntPtr.Zero)
				id_executeCall = JNIEnv.GetMethodID (class_ref, "executeCall", "()Lretrofit2/Response;");
			try {

				// The Response wrapper takes ownership of the returned local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Square.Retrofit2.Response> (JNIEnv.CallObjectMethod  (Handle, id_executeCall), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Square.Retrofit2.Response> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "executeCall", "()Lretrofit2/Response;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cached for Java setBaseUrl calls into a managed override.
		/// </summary>
		static Delegate cb_setBaseUrl_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetBaseUrl_Ljava_lang_String_Handler ()
		{
			if (cb_setBaseUrl_Ljava_lang_String_ == null)
				cb_setBaseUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBaseUrl_Ljava_lang_String_);
			return cb_setBaseUrl_Ljava_lang_String_;
		}

		static void n_SetBaseUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Mapbox.Services.Directions.V5.MapboxDirections __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is converted to a managed string, and the Java reference stays owned
			// by the caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetBaseUrl (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setBaseUrl(String).
		/// </summary>
		static IntPtr id_setBaseUrl_Ljava_lang_String_;
		[global::Android.Runtime.Register ("setBaseUrl", "(Ljava/lang/String;)V", "GetSetBaseUrl_Ljava_lang_String_Handler")]
		public virtual unsafe void SetBaseUrl (string p0)
		{
			if (id_setBaseUrl_Ljava_lang_String_ == IntPtr.Zero)
				id_setBaseUrl_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBaseUrl", "(Ljava/lang/String;)V");
			// NewString creates a Java string as a local reference. It is created before the try
			// so that the finally block always deletes it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue *__args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setBaseUrl_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBaseUrl", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Released even if the Java call throws, so repeated calls do not accumulate local
				// references in the current JNI frame. If Java stores the URL it holds its own
				// reference, which this deletion does not affect.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// <para> This class is used to prepare a request that follows the builder pattern. To get an instance of Builder, use the builder method with the appropriate parameters.</para>
		/// </summary>
		/// <java-name>
		/// com/mapbox/services/directions/v5/MapboxDirections$Builder</java-name>
		[global::Android.Runtime.Register ("com/mapbox/services/directions/v5/MapboxDirections$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Mapbox.Services.Commons.MapboxBuilder {
			/// <summary>
			/// Builder's own class handle cache, hiding the one on MapboxBuilder for the same
			/// reason as the outer class.
			/// </summary>
			internal new static IntPtr java_class_handle;

			/// <summary>
			/// <para>Returns a built <see cref="T:Mapbox.Services.Directions.V5.MapboxDirections" /> request.</para>
			/// </summary>
			/// <returns>
			/// <para>An instance of <code>MapboxDirections</code>
			///  </para>
			/// </returns>
			public new unsafe global::Mapbox.Services.Directions.V5.MapboxDirections Build ()
			{
				// _Build returns a plain Java.Lang.Object because the base declares it that way.
				// JavaCast checks the Java object's actual type and produces a MapboxDirections
				// wrapper, or throws if the object is not one.
				return global::Android.Runtime.Extensions.JavaCast<global::Mapbox.Services.Directions.V5.MapboxDirections> (_Build ());
			}

			/// <summary>
			/// <para>Set the access token used to make the API request.</para>
			/// </summary>
			/// <returns>
			/// <para>This builder.</para>
			/// </returns>
			public new unsafe global::Mapbox.Services.Directions.V5.MapboxDirections.Builder SetAccessToken (string accessToken)
			{
				// Typed front for _SetAccessToken, whose override must keep the base return type
				// MapboxBuilder. The cast keeps Builder's setters available in a chain: new
				// Builder().SetAccessToken(t).SetProfile(p) compiles only because this method
				// returns Builder.
				return global::Android.Runtime.Extensions.JavaCast<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (_SetAccessToken (accessToken));
			}

			/// <summary>
			/// Resolves the nested Java class, written with $ because that is how JNI names inner
			/// classes.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/mapbox/services/directions/v5/MapboxDirections$Builder", ref java_class_handle);
				}
			}

			/// <summary>
			/// Applies the same virtual or non-virtual rule as the outer class, here to the Builder
			/// Java class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Builder); }
			}

			/// <summary>
			/// Wraps an existing Java builder, as happens when setter results come back from Java.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Constructor ID for the no-argument Java constructor, looked up on first use.
			/// </summary>
			static IntPtr id_ctor;
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A Java object may already be bound before this body runs, for example by a
				// subclass constructor; in that case there is nothing to create.
				if (Handle !=  IntPtr.Zero)
					return;
				
				try {
					// For a managed subclass, the Java type registered for GetType() is
					// instantiated instead of the plain Builder class, so that Java calls on the
					// object can reach the subclass's overrides.
					if (GetType () != typeof (Builder)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						// Runs the Java constructor after the handle is stored, so the wrapper is
						// already bound if that constructor calls back into managed code.
						JNIEnv.FinishCreateInstance (Handle, "()V");
						return;
					}

					// For the exact Builder type, the cached constructor ID is used on class_ref.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					// TransferLocalRef lets the wrapper take over the new object's local
					// reference.
					SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cached for Java getAccessToken calls into a managed override.
			/// </summary>
			static Delegate cb_getAccessToken;
#pragma warning disable 0169
			static Delegate GetGetAccessTokenHandler ()
			{
				if (cb_getAccessToken == null)
					cb_getAccessToken = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAccessToken);
				return cb_getAccessToken;
			}

			static IntPtr n_GetAccessToken (IntPtr jnienv, IntPtr native__this)
			{
				global::Mapbox.Services.Directions.V5.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// NewString returns a new local reference holding a copy of the managed value, and
				// that reference is what the Java caller receives.
				return JNIEnv.NewString (__this.AccessToken);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for getAccessToken.
			/// </summary>
			static IntPtr id_getAccessToken;
			/// <summary>
			/// Overrides the base property. Each read asks the Java builder, so the value reflects
			/// that Java object's current state.
			/// </summary>
			public override unsafe string AccessToken {
				[global::Android.Runtime.Register ("getAccessToken", "()Ljava/lang/String;", "GetGetAccessTokenHandler")]
				get {
					if (id_getAccessToken == IntPtr.Zero)
						id_getAccessToken = JNIEnv.GetMethodID (class_ref, "getAccessToken", "()Ljava/lang/String;");
					try {

						// GetString with TransferLocalRef converts the result and frees the local
						// reference; a null Java string comes back as null.
						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAccessToken), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAccessToken", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Delegate cached for Java getCoordinates calls into a managed override.
			/// </summary>
			static Delegate cb_getCoordinates;
#pragma warning disable 0169
			static Delegate GetGetCoordinatesHandler ()
			{
				if (cb_getCoordinates == null)
					cb_getCoordinates = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCoordinates);
				return cb_getCoordinates;
			}

			static IntPtr n_GetCoordinates (IntPtr jnienv, IntPtr native__this)
			{
				global::Mapbox.Services.Directions.V5.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Coordinates);
			}
#pragma warning restore 0169

			static IntPtr id_getCoordinates;
			/// <summary>
			/// Read as a String, although SetCoordinates takes a list of Position. The text form
			/// comes from the Java builder, and this property only reads it.
			/// </summary>
			public virtual unsafe string Coordinates {
				[global::Android.Runtime.Register ("getCoordinates", "()Ljava/lang/String;", "GetGetCoordinatesHandler")]
				get {
					if (id_getCoordinates == IntPtr.Zero)
						id_getCoordinates = JNIEnv.GetMethodID (class_ref, "getCoordinates", "()Ljava/lang/String;");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCoordinates), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCoordinates", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Delegate cached for Java getGeometries calls into a managed override.
			/// </summary>
			static Delegate cb_getGeometries;
#pragma warning disable 0169
			static Delegate GetGetGeometriesHandler ()
			{
				if (cb_getGeometries == null)
					cb_getGeometries = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGeometries);
				return cb_getGeometries;
			}

			static IntPtr n_GetGeometries (IntPtr jnienv, IntPtr native__this)
			{
				global::Mapbox.Services.Directions.V5.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Geometries);
			}
#pragma warning restore 0169

			static IntPtr id_getGeometries;
			/// <summary>
			/// This class binds only a getter for Geometries and no setter, so the value is
			/// whatever the Java builder holds.
			/// </summary>
			public virtual unsafe string Geometries {
				[global::Android.Runtime.Register ("getGeometries", "()Ljava/lang/String;", "GetGetGeometriesHandler")]
				get {
					if (id_getGeometries == IntPtr.Zero)
						id_getGeometries = JNIEnv.GetMethodID (class_ref, "getGeometries", "()Ljava/lang/String;");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getGeometries), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGeometries", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Delegate cached for Java getOverview calls into a managed override.
			/// </summary>
			static Delegate cb_getOverview;
#pragma warning disable 0169
			static Delegate GetGetOverviewHandler ()
			{
				if (cb_getOverview == null)
					cb_getOverview = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOverview);
				return cb_getOverview;
			}

			static IntPtr n_GetOverview (IntPtr jnienv, IntPtr native__this)
			{
				global::Mapbox.Services.Directions.V5.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Overview);
			}
#pragma warning restore 0169

			static IntPtr id_getOverview;
			/// <summary>
			/// Read from the Java builder on every access; SetOverview below is the matching
			/// setter.
			/// </summary>
			public virtual unsafe string Overview {
				[global::Android.Runtime.Register ("getOverview", "()Ljava/lang/String;", "GetGetOverviewHandler")]
				get {
					if (id_getOverview == IntPtr.Zero)
						id_getOverview = JNIEnv.GetMethodID (class_ref, "getOverview", "()Ljava/lang/String;");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getOverview), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOverview", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Delegate cached for Java getProfile calls into a managed override.
			/// </summary>
			static Delegate cb_getProfile;
#pragma warning disable 0169
			static Delegate GetGetProfileHandler ()
			{
				if (cb_getProfile == null)
					cb_getProfile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProfile);
				return cb_getProfile;
			}

			static IntPtr n_GetProfile (IntPtr jnienv, IntPtr native__this)
			{
				global::Mapbox.Services.Directions.V5.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Profile);
			}
#pragma warning restore 0169

			static IntPtr id_getProfile;
			/// <summary>
			/// The profile string is read back from the Java builder, and SetProfile writes it.
			/// </summary>
			public virtual unsafe string Profile {
				[global::Android.Runtime.Register ("getProfile", "()Ljava/lang/String;", "GetGetProfileHandler")]
				get {
					if (id_getProfile == IntPtr.Zero)
						id_getProfile = JNIEnv.GetMethodID (class_ref, "getProfile", "()Ljava/lang/String;");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getProfile), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProfile", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Delegate cached for Java getRadiuses calls into a managed override.
			/// </summary>
			static Delegate cb_getRadiuses;
#pragma warning disable 0169
			static Delegate GetGetRadiusesHandler ()
			{
				if (cb_getRadiuses == null)
					cb_getRadiuses = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRadiuses);
				return cb_getRadiuses;
			}

			static IntPtr n_GetRadiuses (IntPtr jnienv, IntPtr native__this)
			{
				global::Mapbox.Services.Directions.V5.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Radiuses);
			}
#pragma warning restore 0169

			static IntPtr id_getRadiuses;
			/// <summary>
			/// Read as a String, while SetRadiuses takes a double array; this property exposes only
			/// the Java side's text form.
			/// </summary>
			public virtual unsafe string Radiuses {
				[global::Android.Runtime.Register ("getRadiuses", "()Ljava/lang/String;", "GetGetRadiusesHandler")]
				get {
					if (id_getRadiuses == IntPtr.Zero)
						id_getRadiuses = JNIEnv.GetMethodID (class_ref, "getRadiuses", "()Ljava/lang/String;");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRadiuses), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRadiuses", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Delegate cached for Java getUser calls into a managed override.
			/// </summary>
			static Delegate cb_getUser;
#pragma warning disable 0169
			static Delegate GetGetUserHandler ()
			{
				if (cb_getUser == null)
					cb_getUser = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUser);
				return cb_getUser;
			}

			static IntPtr n_GetUser (IntPtr jnienv, IntPtr native__this)
			{
				global::Mapbox.Services.Directions.V5.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.User);
			}
#pragma warning restore 0169

			static IntPtr id_getUser;
			/// <summary>
			/// Read from the Java builder on every access; SetUser writes it.
			/// </summary>
			public virtual unsafe string User {
				[global::Android.Runtime.Register ("getUser", "()Ljava/lang/String;", "GetGetUserHandler")]
				get {
					if (id_getUser == IntPtr.Zero)
						id_getUser = JNIEnv.GetMethodID (class_ref, "getUser", "()Ljava/lang/String;");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getUser), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUser", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Delegate cached for Java build calls that reach a managed override of _Build.
			/// </summary>
			static Delegate cb_build;
#pragma warning disable 0169
			/// <summary>
			/// The underscore in this name and in n__Build follows the managed name _Build, which
			/// the Register attribute below ties to the Java build method.
			/// </summary>
			static Delegate Get_BuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n__Build);
				return cb_build;
			}

			static IntPtr n__Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Mapbox.Services.Directions.V5.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The built object goes back to Java as a new local reference.
				return JNIEnv.ToLocalJniHandle (__this._Build ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for build. Its Java signature returns MapboxDirections even though the
			/// managed method returns Java.Lang.Object.
			/// </summary>
			static IntPtr id_build;
			[global::Android.Runtime.Register ("build", "()Lcom/mapbox/services/directions/v5/MapboxDirections;", "Get_BuildHandler")]
			public override unsafe global::Java.Lang.Object _Build ()
			{
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/mapbox/services/directions/v5/MapboxDirections;");
				try {

					// The result is wrapped only as Java.Lang.Object, and Build turns it into a
					// MapboxDirections with JavaCast. Callers wanting a typed result use Build,
					// not _Build.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()Lcom/mapbox/services/directions/v5/MapboxDirections;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cached for Java isAlternatives calls into a managed override.
			/// </summary>
			static Delegate cb_isAlternatives;
#pragma warning disable 0169
			static Delegate GetIsAlternativesHandler ()
			{
				if (cb_isAlternatives == null)
					cb_isAlternatives = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_IsAlternatives);
				return cb_isAlternatives;
			}

			static IntPtr n_IsAlternatives (IntPtr jnienv, IntPtr native__this)
			{
				global::Mapbox.Services.Directions.V5.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The boxed Boolean goes back to Java as a local reference, and a null Boolean
				// stays null.
				return JNIEnv.ToLocalJniHandle (__this.IsAlternatives ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for isAlternatives, which returns a boxed java.lang.Boolean.
			/// </summary>
			static IntPtr id_isAlternatives;
			[global::Android.Runtime.Register ("isAlternatives", "()Ljava/lang/Boolean;", "GetIsAlternativesHandler")]
			public virtual unsafe global::Java.Lang.Boolean IsAlternatives ()
			{
				// Returns Java.Lang.Boolean rather than bool, so a null from Java arrives as null
				// instead of being forced to true or false. Callers must check for null before
				// reading the value.
				if (id_isAlternatives == IntPtr.Zero)
					id_isAlternatives = JNIEnv.GetMethodID (class_ref, "isAlternatives", "()Ljava/lang/Boolean;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod  (Handle, id_isAlternatives), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isAlternatives", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cached for Java isContinueStraight calls into a managed override.
			/// </summary>
			static Delegate cb_isContinueStraight;
#pragma warning disable 0169
			static Delegate GetIsContinueStraightHandler ()
			{
				if (cb_isContinueStraight == null)
					cb_isContinueStraight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_IsContinueStraight);
				return cb_isContinueStraight;
			}

			static IntPtr n_IsContinueStraight (IntPtr jnienv, IntPtr native__this)
			{
				global::Mapbox.Services.Directions.V5.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.IsContinueStraight ());
			}
#pragma warning restore 0169

			static IntPtr id_isContinueStraight;
			[global::Android.Runtime.Register ("isContinueStraight", "()Ljava/lang/Boolean;", "GetIsContinueStraightHandler")]
			public virtual unsafe global::Java.Lang.Boolean IsContinueStraight ()
			{
				// Follows the same boxed-Boolean rule as IsAlternatives, so a null result must be
				// checked before use.
				if (id_isContinueStraight == IntPtr.Zero)
					id_isContinueStraight = JNIEnv.GetMethodID (class_ref, "isContinueStraight", "()Ljava/lang/Boolean;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod  (Handle, id_isContinueStraight), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isContinueStraight", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cached for Java isSteps calls into a managed override.
			/// </summary>
			static Delegate cb_isSteps;
#pragma warning disable 0169
			static Delegate GetIsStepsHandler ()
			{
				if (cb_isSteps == null)
					cb_isSteps = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_IsSteps);
				return cb_isSteps;
			}

			static IntPtr n_IsSteps (IntPtr jnienv, IntPtr native__this)
			{
				global::Mapbox.Services.Directions.V5.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.IsSteps ());
			}
#pragma warning restore 0169

			static IntPtr id_isSteps;
			[global::Android.Runtime.Register ("isSteps", "()Ljava/lang/Boolean;", "GetIsStepsHandler")]
			public virtual unsafe global::Java.Lang.Boolean IsSteps ()
			{
				// Follows the same boxed-Boolean rule, and the value is the Java builder's state
				// at the moment of the call.
				if (id_isSteps == IntPtr.Zero)
					id_isSteps = JNIEnv.GetMethodID (class_ref, "isSteps", "()Ljava/lang/Boolean;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod  (Handle, id_isSteps), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isSteps", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cached for Java setAccessToken calls into a managed override of
			/// _SetAccessToken.
			/// </summary>
			static Delegate cb_setAccessToken_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate Get_SetAccessToken_Ljava_lang_String_Handler ()
			{
				if (cb_setAccessToken_Ljava_lang_String_ == null)
					cb_setAccessToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n__SetAccessToken_Ljava_lang_String_);
				return cb_setAccessToken_Ljava_lang_String_;
			}

			static IntPtr n__SetAccessToken_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Mapbox.Services.Directions.V5.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// The result goes back to Java as a new local reference, and the Java caller
				// expects a MapboxDirections$Builder, as the signature states.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this._SetAccessToken (p0));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for setAccessToken, whose Java method returns the builder so that calls
			/// can be chained.
			/// </summary>
			static IntPtr id_setAccessToken_Ljava_lang_String_;
			[global::Android.Runtime.Register ("setAccessToken", "(Ljava/lang/String;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;", "Get_SetAccessToken_Ljava_lang_String_Handler")]
			public override unsafe global::Mapbox.Services.Commons.MapboxBuilder _SetAccessToken (string p0)
			{
				if (id_setAccessToken_Ljava_lang_String_ == IntPtr.Zero)
					id_setAccessToken_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAccessToken", "(Ljava/lang/String;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;");
				// The token string becomes a Java local reference, which the finally block
				// deletes.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue *__args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);

					// The returned builder is wrapped as MapboxBuilder because that is the base
					// signature; SetAccessToken casts it back to Builder.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Commons.MapboxBuilder> (JNIEnv.CallObjectMethod  (Handle, id_setAccessToken_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Commons.MapboxBuilder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAccessToken", "(Ljava/lang/String;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deleting the argument's local reference after the call does not affect the
					// Java builder, which holds its own reference if it keeps the token.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate cached for Java setAlternatives calls into a managed override.
			/// </summary>
			static Delegate cb_setAlternatives_Ljava_lang_Boolean_;
#pragma warning disable 0169
			static Delegate GetSetAlternatives_Ljava_lang_Boolean_Handler ()
			{
				if (cb_setAlternatives_Ljava_lang_Boolean_ == null)
					cb_setAlternatives_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAlternatives_Ljava_lang_Boolean_);
				return cb_setAlternatives_Ljava_lang_Boolean_;
			}

			static IntPtr n_SetAlternatives_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Mapbox.Services.Directions.V5.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The boxed Boolean is borrowed from the Java caller.
				global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetAlternatives (p0));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for setAlternatives(Boolean).
			/// </summary>
			static IntPtr id_setAlternatives_Ljava_lang_Boolean_;
			[global::Android.Runtime.Register ("setAlternatives", "(Ljava/lang/Boolean;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;", "GetSetAlternatives_Ljava_lang_Boolean_Handler")]
			public virtual unsafe global::Mapbox.Services.Directions.V5.MapboxDirections.Builder SetAlternatives (global::Java.Lang.Boolean p0)
			{
				if (id_setAlternatives_Ljava_lang_Boolean_ == IntPtr.Zero)
					id_setAlternatives_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setAlternatives", "(Ljava/lang/Boolean;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;");
				try {
					JValue *__args = stackalloc JValue [1];
					// JValue(p0) passes the Boolean's existing handle, and a null p0 becomes a
					// null Java reference. No local reference is created here.
					__args [0] = new JValue (p0);

					// The builder that the Java method returns is wrapped and handed back, which
					// is what lets calls be chained, for example SetAlternatives(b).SetSteps(s).
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setAlternatives_Ljava_lang_Boolean_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAlternatives", "(Ljava/lang/Boolean;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cached for Java setContinueStraight calls into a managed override.
			/// </summary>
			static Delegate cb_setContinueStraight_Ljava_lang_Boolean_;
#pragma warning disable 0169
			static Delegate GetSetContinueStraight_Ljava_lang_Boolean_Handler ()
			{
				if (cb_setContinueStraight_Ljava_lang_Boolean_ == null)
					cb_setContinueStraight_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetContinueStraight_Ljava_lang_Boolean_);
				return cb_setContinueStraight_Ljava_lang_Boolean_;
			}

			static IntPtr n_SetContinueStraight_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Mapbox.Services.Directions.V5.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetContinueStraight (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_setContinueStraight_Ljava_lang_Boolean_;
			[global::Android.Runtime.Register ("setContinueStraight", "(Ljava/lang/Boolean;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;", "GetSetContinueStraight_Ljava_lang_Boolean_Handler")]
			public virtual unsafe global::Mapbox.Services.Directions.V5.MapboxDirections.Builder SetContinueStraight (global::Java.Lang.Boolean p0)
			{
				if (id_setContinueStraight_Ljava_lang_Boolean_ == IntPtr.Zero)
					id_setContinueStraight_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setContinueStraight", "(Ljava/lang/Boolean;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;");
				try {
					JValue *__args = stackalloc JValue [1];
					// Passes the boxed Boolean by its handle, the same way as SetAlternatives.
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setContinueStraight_Ljava_lang_Boolean_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setContinueStraight", "(Ljava/lang/Boolean;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cached for Java setCoordinates calls into a managed override.
			/// </summary>
			static Delegate cb_setCoordinates_Ljava_util_ArrayList_;
#pragma warning disable 0169
			static Delegate GetSetCoordinates_Ljava_util_ArrayList_Handler ()
			{
				if (cb_setCoordinates_Ljava_util_ArrayList_ == null)
					cb_setCoordinates_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCoordinates_Ljava_util_ArrayList_);
				return cb_setCoordinates_Ljava_util_ArrayList_;
			}

			static IntPtr n_SetCoordinates_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Mapbox.Services.Directions.V5.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Java ArrayList is exposed as an IList<Position> over the borrowed reference
				// and then passed to the managed SetCoordinates.
				global::System.Collections.Generic.IList<global::Mapbox.Services.Commons.Models.Position> p0 = global::Android.Runtime.JavaList<global::Mapbox.Services.Commons.Models.Position>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCoordinates (p0));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for setCoordinates; the Java method expects a java.util.ArrayList
			/// specifically.
			/// </summary>
			static IntPtr id_setCoordinates_Ljava_util_ArrayList_;
			[global::Android.Runtime.Register ("setCoordinates", "(Ljava/util/ArrayList;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;", "GetSetCoordinates_Ljava_util_ArrayList_Handler")]
			public virtual unsafe global::Mapbox.Services.Directions.V5.MapboxDirections.Builder SetCoordinates (global::System.Collections.Generic.IList<global::Mapbox.Services.Commons.Models.Position> p0)
			{
				if (id_setCoordinates_Ljava_util_ArrayList_ == IntPtr.Zero)
					id_setCoordinates_Ljava_util_ArrayList_ = JNIEnv.GetMethodID (class_ref, "setCoordinates", "(Ljava/util/ArrayList;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;");
				// ToLocalJniHandle turns the managed list into a Java list local reference,
				// keeping element order. For example, a list of three Positions (start, one
				// waypoint, end) reaches Java as a three-element ArrayList in that order.
				IntPtr native_p0 = global::Android.Runtime.JavaList<global::Mapbox.Services.Commons.Models.Position>.ToLocalJniHandle (p0);
				try {
					JValue *__args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setCoordinates_Ljava_util_ArrayList_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCoordinates", "(Ljava/util/ArrayList;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					// The list reference was created here, so this wrapper owns it and releases it
					// after the call, even when the call throws.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate cached for Java setDestination calls into a managed override.
			/// </summary>
			static Delegate cb_setDestination_Lcom_mapbox_services_commons_models_Position_;
#pragma warning disable 0169
			static Delegate GetSetDestination_Lcom_mapbox_services_commons_models_Position_Handler ()
			{
				if (cb_setDestination_Lcom_mapbox_services_commons_models_Position_ == null)
					cb_setDestination_Lcom_mapbox_services_commons_models_Position_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetDestination_Lcom_mapbox_services_commons_models_Position_);
				return cb_setDestination_Lcom_mapbox_services_commons_models_Position_;
			}

			static IntPtr n_SetDestination_Lcom_mapbox_services_commons_models_Position_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Mapbox.Services.Directions.V5.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Position is borrowed from the Java caller.
				global::Mapbox.Services.Commons.Models.Position p0 = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Commons.Models.Position> (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetDestination (p0));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for setDestination(Position).
			/// </summary>
			static IntPtr id_setDestination_Lcom_mapbox_services_commons_models_Position_;
			[global::Android.Runtime.Register ("setDestination", "(Lcom/mapbox/services/commons/models/Position;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;", "GetSetDestination_Lcom_mapbox_services_commons_models_Position_Handler")]
			public virtual unsafe global::Mapbox.Services.Directions.V5.MapboxDirections.Builder SetDestination (global::Mapbox.Services.Commons.Models.Position p0)
			{
				if (id_setDestination_Lcom_mapbox_services_commons_models_Position_ == IntPtr.Zero)
					id_setDestination_Lcom_mapbox_services_commons_models_Position_ = JNIEnv.GetMethodID (class_ref, "setDestination", "(Lcom/mapbox/services/commons/models/Position;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;");
				try {
					JValue *__args = stackalloc JValue [1];
					// The Position is passed by its Java handle. No new local reference is made,
					// so the finally block has nothing to free.
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setDestination_Lcom_mapbox_services_commons_models_Position_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDestination", "(Lcom/mapbox/services/commons/models/Position;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cached for Java setOrigin calls into a managed override.
			/// </summary>
			static Delegate cb_setOrigin_Lcom_mapbox_services_commons_models_Position_;
#pragma warning disable 0169
			static Delegate GetSetOrigin_Lcom_mapbox_services_commons_models_Position_Handler ()
			{
				if (cb_setOrigin_Lcom_mapbox_services_commons_models_Position_ == null)
					cb_setOrigin_Lcom_mapbox_services_commons_models_Position_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetOrigin_Lcom_mapbox_services_commons_models_Position_);
				return cb_setOrigin_Lcom_mapbox_services_commons_models_Position_;
			}

			static IntPtr n_SetOrigin_Lcom_mapbox_services_commons_models_Position_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Mapbox.Services.Directions.V5.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Mapbox.Services.Commons.Models.Position p0 = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Commons.Models.Position> (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetOrigin (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_setOrigin_Lcom_mapbox_services_commons_models_Position_;
			[global::Android.Runtime.Register ("setOrigin", "(Lcom/mapbox/services/commons/models/Position;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;", "GetSetOrigin_Lcom_mapbox_services_commons_models_Position_Handler")]
			public virtual unsafe global::Mapbox.Services.Directions.V5.MapboxDirections.Builder SetOrigin (global::Mapbox.Services.Commons.Models.Position p0)
			{
				if (id_setOrigin_Lcom_mapbox_services_commons_models_Position_ == IntPtr.Zero)
					id_setOrigin_Lcom_mapbox_services_commons_models_Position_ = JNIEnv.GetMethodID (class_ref, "setOrigin", "(Lcom/mapbox/services/commons/models/Position;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;");
				try {
					JValue *__args = stackalloc JValue [1];
					// Passes the Position by its handle, the same way as SetDestination, and
					// returns the builder from Java for chaining.
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setOrigin_Lcom_mapbox_services_commons_models_Position_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOrigin", "(Lcom/mapbox/services/commons/models/Position;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cached for Java setOverview calls into a managed override.
			/// </summary>
			static Delegate cb_setOverview_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetOverview_Ljava_lang_String_Handler ()
			{
				if (cb_setOverview_Ljava_lang_String_ == null)
					cb_setOverview_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetOverview_Ljava_lang_String_);
				return cb_setOverview_Ljava_lang_String_;
			}

			static IntPtr n_SetOverview_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Mapbox.Services.Directions.V5.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetOverview (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_setOverview_Ljava_lang_String_;
			[global::Android.Runtime.Register ("setOverview", "(Ljava/lang/String;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;", "GetSetOverview_Ljava_lang_String_Handler")]
			public virtual unsafe global::Mapbox.Services.Directions.V5.MapboxDirections.Builder SetOverview (string p0)
			{
				if (id_setOverview_Ljava_lang_String_ == IntPtr.Zero)
					id_setOverview_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setOverview", "(Ljava/lang/String;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;");
				// The overview string becomes a Java local reference, which the finally block
				// frees.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue *__args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setOverview_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOverview", "(Ljava/lang/String;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate cached for Java setProfile calls into a managed override.
			/// </summary>
			static Delegate cb_setProfile_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetProfile_Ljava_lang_String_Handler ()
			{
				if (cb_setProfile_Ljava_lang_String_ == null)
					cb_setProfile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetProfile_Ljava_lang_String_);
				return cb_setProfile_Ljava_lang_String_;
			}

			static IntPtr n_SetProfile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Mapbox.Services.Directions.V5.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetProfile (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_setProfile_Ljava_lang_String_;
			[global::Android.Runtime.Register ("setProfile", "(Ljava/lang/String;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;", "GetSetProfile_Ljava_lang_String_Handler")]
			public virtual unsafe global::Mapbox.Services.Directions.V5.MapboxDirections.Builder SetProfile (string p0)
			{
				if (id_setProfile_Ljava_lang_String_ == IntPtr.Zero)
					id_setProfile_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setProfile", "(Ljava/lang/String;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;");
				// The profile string becomes a Java local reference, freed in finally. A chain
				// such as SetProfile(p).SetOrigin(a).SetDestination(b).Build() runs on the builder
				// each setter returns.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue *__args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setProfile_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setProfile", "(Ljava/lang/String;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate cached for Java setRadiuses calls into a managed override.
			/// </summary>
			static Delegate cb_setRadiuses_arrayD;
#pragma warning disable 0169
			static Delegate GetSetRadiuses_arrayDHandler ()
			{
				if (cb_setRadiuses_arrayD == null)
					cb_setRadiuses_arrayD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetRadiuses_arrayD);
				return cb_setRadiuses_arrayD;
			}

			static IntPtr n_SetRadiuses_arrayD (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Mapbox.Services.Directions.V5.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Java double[] is read into a managed double[], and a null Java array gives
				// null.
				double[] p0 = (double[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (double));
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetRadiuses (p0));
				// After the managed override returns, its array contents are copied back into the
				// Java array, so any change it made is visible to the Java caller. The copy is
				// skipped when the array is null.
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for setRadiuses(double[]).
			/// </summary>
			static IntPtr id_setRadiuses_arrayD;
			[global::Android.Runtime.Register ("setRadiuses", "([D)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;", "GetSetRadiuses_arrayDHandler")]
			public virtual unsafe global::Mapbox.Services.Directions.V5.MapboxDirections.Builder SetRadiuses (double[] p0)
			{
				if (id_setRadiuses_arrayD == IntPtr.Zero)
					id_setRadiuses_arrayD = JNIEnv.GetMethodID (class_ref, "setRadiuses", "([D)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;");
				// NewArray makes a Java double[] holding a copy of p0; for example {50.0, 100.0}
				// becomes a two-element Java array with the same values.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				try {
					JValue *__args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setRadiuses_arrayD, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRadiuses", "([D)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					// When p0 is non-null, the Java array is copied back into p0 after the call,
					// so a change Java made shows in the caller's array. Only after that copy is
					// the local reference freed.
					if (p0 != null) {
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			/// <summary>
			/// Delegate cached for Java setSteps calls into a managed override.
			/// </summary>
			static Delegate cb_setSteps_Ljava_lang_Boolean_;
#pragma warning disable 0169
			static Delegate GetSetSteps_Ljava_lang_Boolean_Handler ()
			{
				if (cb_setSteps_Ljava_lang_Boolean_ == null)
					cb_setSteps_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetSteps_Ljava_lang_Boolean_);
				return cb_setSteps_Ljava_lang_Boolean_;
			}

			static IntPtr n_SetSteps_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Mapbox.Services.Directions.V5.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetSteps (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_setSteps_Ljava_lang_Boolean_;
			[global::Android.Runtime.Register ("setSteps", "(Ljava/lang/Boolean;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;", "GetSetSteps_Ljava_lang_Boolean_Handler")]
			public virtual unsafe global::Mapbox.Services.Directions.V5.MapboxDirections.Builder SetSteps (global::Java.Lang.Boolean p0)
			{
				if (id_setSteps_Ljava_lang_Boolean_ == IntPtr.Zero)
					id_setSteps_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setSteps", "(Ljava/lang/Boolean;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;");
				try {
					JValue *__args = stackalloc JValue [1];
					// Passes the boxed Boolean by its handle, the same way as SetAlternatives.
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setSteps_Ljava_lang_Boolean_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSteps", "(Ljava/lang/Boolean;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cached for Java setUser calls into a managed override.
			/// </summary>
			static Delegate cb_setUser_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetUser_Ljava_lang_String_Handler ()
			{
				if (cb_setUser_Ljava_lang_String_ == null)
					cb_setUser_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetUser_Ljava_lang_String_);
				return cb_setUser_Ljava_lang_String_;
			}

			static IntPtr n_SetUser_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Mapbox.Services.Directions.V5.MapboxDirections.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetUser (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_setUser_Ljava_lang_String_;
			[global::Android.Runtime.Register ("setUser", "(Ljava/lang/String;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;", "GetSetUser_Ljava_lang_String_Handler")]
			public virtual unsafe global::Mapbox.Services.Directions.V5.MapboxDirections.Builder SetUser (string p0)
			{
				if (id_setUser_Ljava_lang_String_ == IntPtr.Zero)
					id_setUser_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setUser", "(Ljava/lang/String;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;");
				// The user string becomes a Java local reference, which the finally block frees.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue *__args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setUser_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Mapbox.Services.Directions.V5.MapboxDirections.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUser", "(Ljava/lang/String;)Lcom/mapbox/services/directions/v5/MapboxDirections$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					// Freed after the call whether it succeeded or threw, so the local reference
					// does not outlive this method.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

		}
	}
}
