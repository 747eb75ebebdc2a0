/*
 * Binds a Java map matching service interface to .NET; its one method returns a Retrofit call
 * object.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Mapbox.Services.MapMatching.V4;
using Square.OkHttp3;
using Square.Retrofit2;
using System;
using Object = Java.Lang.Object;

namespace Mapbox.Services.MapMatching.V4
{
	/// <summary>
	/// Ties the interface to its Java type and the invoker that wraps Java instances.
	/// </summary>
	[global::Android.Runtime.Register ("com/mapbox/services/mapmatching/v4/MapMatchingService", "", "Mapbox.Services.MapMatching.V4.IMapMatchingServiceInvoker")]
	public interface IMapMatchingService : IJavaObject, IDisposable
	{

		/// <summary>
		/// Arguments follow the JNI signature: four strings, a nullable boxed Integer, then an
		/// OkHttp request body.
		/// </summary>
		[global::Android.Runtime.Register ("getCall", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;Lokhttp3/RequestBody;)Lretrofit2/Call;", "GetGetCall_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_Lokhttp3_RequestBody_Handler:Mapbox.Services.MapMatching.V4.IMapMatchingServiceInvoker, LorvoBex.JavaServices")]
		ICall GetCall (string p0, string p1, string p2, string p3, Java.Lang.Integer p4, RequestBody p5);
	}
}
