// Stand-ins for Acr.UserDialogs, AndroidHUD, Calligraphy and App Center (none is served here):
// dialogs and the HUD show in the host's screen print and are answered by typed command; fonts
// are not rendered; App Center records nothing and sends nothing.
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;

namespace Acr.UserDialogs
{
    public interface IProgressDialog : IDisposable { string Title { get; set; } int PercentComplete { get; set; } void Show(); void Hide(); }

    public interface IUserDialogs
    {
        IDisposable Alert(string message, string title = null, string okText = null);
        Task AlertAsync(string message, string title = null, string okText = null);
        Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null);
        IDisposable Toast(string title, TimeSpan? dismissTimer = null);
        void ShowLoading(string title = null, MaskType? maskType = null);
        void HideLoading();
        IProgressDialog Loading(string title = null, Action onCancel = null, string cancelText = null, bool show = true, MaskType? maskType = null);
    }

    public enum MaskType { Black, Clear, Gradient, None }

    public static class UserDialogs
    {
        /// <summary>
        /// Instance can be used here before any Init call, and both Init overloads ignore their
        /// argument, whereas Acr.UserDialogs on Android needs Init with the application or top
        /// activity first.
        /// </summary>
        public static IUserDialogs Instance { get; private set; } = new HostDialogs();
        public static void Init(Application app) => Instance = new HostDialogs();
        public static void Init(Func<Activity> topActivity) => Instance = new HostDialogs();
    }

    /// <summary>Each dialog is a platform dialog that the host prints; its buttons are tapped by name.</summary>
    class HostDialogs : IUserDialogs
    {
        static Dialog Make(string title, string message, params (string key, string label, Action action)[] choices)
        {
            var d = new Dialog(Application.Context) { Title = title, Message = message };
            foreach (var c in choices) d.Choices.Add(c);
            Android.OS.Looper.MainLooper.RunOnMain(d.Show);
            return d;
        }

        public IDisposable Alert(string message, string title = null, string okText = null)
        {
            var d = Make(title, message, ("positive", okText ?? "Ok", null));
            return new Disposer(d.Dismiss);
        }

        public Task AlertAsync(string message, string title = null, string okText = null)
        {
            var tcs = new TaskCompletionSource<bool>();
            var d = Make(title, message, ("positive", okText ?? "Ok", () => tcs.TrySetResult(true)));
            d.CancelEvent += (s, e) => tcs.TrySetResult(true);
            return tcs.Task;
        }

        public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null)
        {
            var tcs = new TaskCompletionSource<bool>();
            var d = Make(title, message, ("positive", okText ?? "Ok", () => tcs.TrySetResult(true)), ("negative", cancelText ?? "Cancel", () => tcs.TrySetResult(false)));
            d.CancelEvent += (s, e) => tcs.TrySetResult(false);
            return tcs.Task;
        }

        /// <summary>
        /// The dismiss timer is ignored, the toast is always short, and disposing the result does
        /// nothing.
        /// </summary>
        public IDisposable Toast(string title, TimeSpan? dismissTimer = null)
        {
            Android.Widget.Toast.MakeText(Application.Context, title, Android.Widget.ToastLength.Short).Show();
            return new Disposer(() => { });
        }

        Loader loading;
        public void ShowLoading(string title = null, MaskType? maskType = null) { loading?.Hide(); loading = new Loader(title); loading.Show(); }
        public void HideLoading() { loading?.Hide(); loading = null; }
        /// <summary>
        /// onCancel and cancelText are ignored, so no cancel button appears.
        /// </summary>
        public IProgressDialog Loading(string title = null, Action onCancel = null, string cancelText = null, bool show = true, MaskType? maskType = null)
        {
            var l = new Loader(title);
            if (show) l.Show();
            return l;
        }

        class Loader : IProgressDialog
        {
            Dialog dialog;
            public Loader(string title) { Title = title; }
            public string Title { get; set; }
            /// <summary>
            /// PercentComplete is stored but never shown.
            /// </summary>
            public int PercentComplete { get; set; }
            public void Show() => dialog = Make(Title ?? "Loading", "(loading)");
            public void Hide() { var d = dialog; if (d != null) Android.OS.Looper.MainLooper.RunOnMain(d.Dismiss); }
            public void Dispose() => Hide();
        }

        class Disposer : IDisposable { readonly Action a; public Disposer(Action a) { this.a = a; } public void Dispose() => a(); }
    }
}

namespace AndroidHUD
{
    public enum MaskType { None = 1, Clear, Black }

    /// <summary>The HUD is a dialog without buttons in the host's screen print.</summary>
    public class AndHUD
    {
        public static AndHUD Shared { get; } = new AndHUD();
        Dialog current;
        /// <summary>
        /// The mask, timeout, centering and both callbacks are ignored, so this HUD never dismisses
        /// itself when a timeout passes, as AndHUD does.
        /// </summary>
        public void Show(Context context, string status = null, int progress = -1, MaskType maskType = MaskType.Black, TimeSpan? timeout = null, Action clickCallback = null, bool centered = true, Action cancelCallback = null)
        {
            Dismiss(context);
            var d = current = new Dialog(context) { Title = status ?? "", Message = progress >= 0 ? progress + "%" : "(loading)" };
            Android.OS.Looper.MainLooper.RunOnMain(d.Show);
        }
        public void ShowToast(Context context, string status, MaskType maskType = MaskType.Black, TimeSpan? timeout = null, bool centered = true, Action clickCallback = null, Action cancelCallback = null)
            => Android.Widget.Toast.MakeText(context, status, Android.Widget.ToastLength.Short).Show();
        public void Dismiss(Context context = null)
        {
            var d = current;
            current = null;
            if (d != null) Android.OS.Looper.MainLooper.RunOnMain(d.Dismiss);
        }
    }
}

namespace Calligraphy
{
    /// <summary>Keeps the default font settings; there is no text rendering here.</summary>
    public class CalligraphyConfig
    {
        public static CalligraphyConfig Instance { get; private set; }
        public string FontPath { get; private set; }
        public int AttrId { get; private set; }
        public static void InitDefault(CalligraphyConfig config) => Instance = config;

        public class Builder
        {
            readonly CalligraphyConfig config = new CalligraphyConfig();
            public Builder SetDefaultFontPath(string path) { config.FontPath = path; return this; }
            public Builder SetFontAttrId(int id) { config.AttrId = id; return this; }
            public CalligraphyConfig Build() => config;
        }
    }

    public class CalligraphyContextWrapper : ContextWrapper
    {
        CalligraphyContextWrapper(Context c) : base(c) { }
        /// <summary>
        /// The context comes back unwrapped, so no custom font is applied, unlike Calligraphy's
        /// wrapper.
        /// </summary>
        public static Context Wrap(Context c) => c;
    }
}

namespace Microsoft.AppCenter
{
    /// <summary>App Center stand-in: starts nothing, sends nothing.</summary>
    public static class AppCenter
    {
        public static bool Configured { get; private set; }
        /// <summary>
        /// This only sets Configured; the secret and services are ignored.
        /// </summary>
        public static void Start(string appSecret, params Type[] services) => Configured = true;
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static Task SetEnabledAsync(bool enabled) => Task.CompletedTask;
        public static void TrackEvent(string name, System.Collections.Generic.IDictionary<string, string> properties = null) { }
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static void TrackError(Exception exception, System.Collections.Generic.IDictionary<string, string> properties = null) { }
    }
}
