// Stand-in for the bindings of the Retrofit and OkHttp Java libraries: the call, callback and
// response types the map-services bindings use. A call is the Java side's request; Response holds
// what it answered.
using System;
using Android.Runtime;

namespace Square.Retrofit2
{
    public interface ICallback : IJavaObject
    {
        void OnResponse(ICall call, Response response);
        void OnFailure(ICall call, Java.Lang.Throwable t);
    }

    public interface ICall : IJavaObject
    {
        Response Execute();
        void Enqueue(ICallback callback);
        void Cancel();
        ICall Clone();
        bool IsCanceled { get; }
    }

    public class Response : Java.Lang.Object
    {
        readonly Java.Lang.Object body;
        public Response(int code, string message, Java.Lang.Object body) { Code = code; Message = message; this.body = body; }
        public int Code { get; }
        public string Message { get; }
        public bool IsSuccessful => Code >= 200 && Code < 300;
        public Java.Lang.Object Body() => body;
    }
}

namespace Square.OkHttp3
{
    public class RequestBody : Java.Lang.Object
    {
        public RequestBody(string contentType, string content) { ContentType = contentType; Content = content; }
        public string ContentType { get; }
        public string Content { get; }
        public static RequestBody Create(string contentType, string content) => new RequestBody(contentType, content);
    }
}

namespace Java.Util.Concurrent
{
    public class TimeoutException : Java.Lang.Exception { public TimeoutException(string message) : base(message) { } }
}
