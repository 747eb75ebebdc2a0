/*
 * Binds the Java base class of the services clients and of their builders. The calls go to Java by
 * method name through JNIEnv; the clients' own bindings override them with cached method ids.
 */
using System;
using Android.Runtime;

namespace Mapbox.Services.Commons
{
    [global::Android.Runtime.Register("com/mapbox/services/commons/MapboxService", DoNotGenerateAcw = true)]
    public abstract class MapboxService : Java.Lang.Object
    {
        internal static IntPtr java_class_handle;

        protected MapboxService(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal static IntPtr Method(string name, string signature) => JNIEnv.GetMethodID(IntPtr.Zero, name, signature);

        public virtual void CancelCall() => JNIEnv.CallVoidMethod(Handle, Method("cancelCall", "()V"));

        public virtual Square.Retrofit2.ICall CloneCall() =>
            GetObject<Square.Retrofit2.ICall>(JNIEnv.CallObjectMethod(Handle, Method("cloneCall", "()Lretrofit2/Call;")), JniHandleOwnership.TransferLocalRef);

        public virtual void EnqueueCall(Square.Retrofit2.ICallback p0) =>
            JNIEnv.CallVoidMethod(Handle, Method("enqueueCall", "(Lretrofit2/Callback;)V"), new JValue(p0));

        public virtual Square.Retrofit2.Response ExecuteCall() =>
            GetObject<Square.Retrofit2.Response>(JNIEnv.CallObjectMethod(Handle, Method("executeCall", "()Lretrofit2/Response;")), JniHandleOwnership.TransferLocalRef);
    }

    [global::Android.Runtime.Register("com/mapbox/services/commons/MapboxBuilder", DoNotGenerateAcw = true)]
    public abstract class MapboxBuilder : Java.Lang.Object
    {
        protected MapboxBuilder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual string AccessToken =>
            JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, MapboxService.Method("getAccessToken", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);

        public abstract Java.Lang.Object _Build();

        public abstract MapboxBuilder _SetAccessToken(string accessToken);
    }

    /// <summary>
    /// The Retrofit callback behind ExecuteCallAsync: its task ends with the response body as T,
    /// or with the failure, or with an error for an unsuccessful response.
    /// </summary>
    public class RetrofitCallbackHandler<T> : Java.Lang.Object, Square.Retrofit2.ICallback where T : Java.Lang.Object
    {
        readonly System.Threading.Tasks.TaskCompletionSource<T> source = new System.Threading.Tasks.TaskCompletionSource<T>();

        public System.Threading.Tasks.Task<T> GetResponseAsync() => source.Task;

        public void OnResponse(Square.Retrofit2.ICall call, Square.Retrofit2.Response response)
        {
            if (response.IsSuccessful) source.TrySetResult(response.Body().JavaCast<T>());
            else source.TrySetException(new Java.Lang.Exception(response.Code + " " + response.Message));
        }

        public void OnFailure(Square.Retrofit2.ICall call, Java.Lang.Throwable t) => source.TrySetException(t);
    }
}
