/*
 * Binds a Java geocoding service interface to .NET; its one method returns a Retrofit call object.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Mapbox.Services.GeoCoding.V5;
using Square.Retrofit2;
using System;
using Object = Java.Lang.Object;

namespace Mapbox.Services.GeoCoding.V5
{
	/// <summary>
	/// Maps this interface to its Java type by JNI name and names the invoker that wraps Java
	/// instances.
	/// </summary>
	[global::Android.Runtime.Register ("com/mapbox/services/geocoding/v5/GeocodingService", "", "Mapbox.Services.GeoCoding.V5.IGeocodingServiceInvoker")]
	public interface IGeocodingService : IJavaObject, IDisposable
	{

		/// <summary>
		/// The JNI signature must match Java: seven strings, a nullable boxed Boolean, then one
		/// string.
		/// </summary>
		[global::Android.Runtime.Register ("getCall", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Boolean;Ljava/lang/String;)Lretrofit2/Call;", "GetGetCall_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Boolean_Ljava_lang_String_Handler:Mapbox.Services.GeoCoding.V5.IGeocodingServiceInvoker, LorvoBex.JavaServices")]
		ICall GetCall (string p0, string p1, string p2, string p3, string p4, string p5, string p6, Java.Lang.Boolean p7, string p8);
	}
}
