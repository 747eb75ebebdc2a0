// Stand-in for the Android platform: Android.App (application, activities and their lifecycle,
// dialogs, download manager) and the activity stack that the console host drives.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool AllowBackup { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public string Name { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public Type ParentActivity { get; set; }
        public Android.Views.SoftInput WindowSoftInputMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public int Priority { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
        public string Permission { get; set; }
    }

    public class Application : ContextWrapper
    {
        public Application() { }
        public Application(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }

        /// <summary>The running application (set by the host before OnCreate).</summary>
        public static Context Context { get; set; }
        public static System.Threading.SynchronizationContext SynchronizationContext { get; set; }

        internal readonly List<IActivityLifecycleCallbacks> callbacks = new List<IActivityLifecycleCallbacks>();
        string packageName = "cyteTia.Droid";
        public override string PackageName => packageName;
        public void SetPackageName(string name) => packageName = name;
        public override Context ApplicationContext => this;

        public virtual void OnCreate() { }
        public virtual void OnTerminate() { }
        public virtual void OnLowMemory() { }
        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => callbacks.Add(callback);
        public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => callbacks.Remove(callback);

        public interface IActivityLifecycleCallbacks
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityDestroyed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivitySaveInstanceState(Activity activity, Bundle outState);
            void OnActivityStarted(Activity activity);
            void OnActivityStopped(Activity activity);
        }
    }

    public partial class Activity : ContextThemeWrapper
    {
        View contentView;
        public Intent Intent { get; set; } = new Intent();
        public bool IsFinishing { get; internal set; }
        public bool IsDestroyed { get; internal set; }
        public string Title { get; set; }
        public Activity Parent => null;
        public Application Application => Application.Context as Application;
        public Window Window { get; }
        public IWindowManager WindowManager { get; } = new WindowManagerImpl();
        public virtual MenuInflater MenuInflater => new MenuInflater(this);
        public LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public FragmentManager FragmentManager { get; } = new FragmentManager();
        /// <summary>The options menu the host shows (filled by OnCreateOptionsMenu).</summary>
        public IMenu OptionsMenu { get; internal set; }

        public Activity() { Window = new Window(this); }

        public View ContentView => contentView;

        /// <summary>As on Android, the application's lifecycle callbacks run from the base calls.</summary>
        void Notify(Action<Application.IActivityLifecycleCallbacks> call) => (Application.Context as Application)?.callbacks.ToList().ForEach(call);
        protected virtual void OnCreate(Bundle savedInstanceState) => Notify(c => c.OnActivityCreated(this, savedInstanceState));
        public virtual void OnCreate(Bundle savedInstanceState, PersistableBundle persistentState) => OnCreate(savedInstanceState);
        protected virtual void OnPostCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() => Notify(c => c.OnActivityStarted(this));
        protected virtual void OnRestart() { }
        protected virtual void OnResume() => Notify(c => c.OnActivityResumed(this));
        protected virtual void OnPause() => Notify(c => c.OnActivityPaused(this));
        protected virtual void OnStop() => Notify(c => c.OnActivityStopped(this));
        protected virtual void OnDestroy() => Notify(c => c.OnActivityDestroyed(this));
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }
        public virtual void OnLowMemory() { }
        public virtual void OnBackPressed() => Finish();
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }

        internal void Dispatch(string step, Bundle state = null)
        {
            switch (step)
            {
                // Android calls OnPostCreate after OnStart. Here it runs straight after OnCreate,
                // before "start" is dispatched.
                case "create":
                    OnCreate(state);
                    OnPostCreate(state);
                    InvalidateOptionsMenu();
                    break;
                case "start": OnStart(); break;
                case "restart": OnRestart(); break;
                case "resume": OnResume(); break;
                case "pause": OnPause(); break;
                case "stop": OnStop(); break;
                case "destroy": OnDestroy(); IsDestroyed = true; break;
            }
        }
        /// <summary>
        /// Replaces Intent. On Android, getIntent keeps returning the original intent after
        /// onNewIntent unless the activity calls setIntent itself.
        /// </summary>
        internal void DeliverNewIntent(Intent intent) { Intent = intent; OnNewIntent(intent); }
        internal void DeliverResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

        public virtual void SetContentView(int layoutResID) => SetContentView(LayoutInflater.Inflate(layoutResID, null));
        public virtual void SetContentView(View view) { contentView = view; ActivityStack.Changed(); }
        public View FindViewById(int id) => contentView?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
        public virtual void Finish() => ActivityStack.Finish(this);
        public void FinishAffinity() { foreach (var a in ActivityStack.Activities.ToList()) a.Finish(); }
        public void RunOnUiThread(Action action) => Looper.MainLooper.RunOnMain(action);
        public void InvalidateOptionsMenu()
        {
            var menu = new Menu(this);
            if (OnCreateOptionsMenu(menu)) { OnPrepareOptionsMenu(menu); OptionsMenu = menu; }
            ActivityStack.Changed();
        }
        public void StartActivityForResult(Intent intent, int requestCode) => ActivityStack.Start(intent, this, requestCode);
        public void StartActivityForResult(Type type, int requestCode) => StartActivityForResult(new Intent(this, type), requestCode);
        internal Result resultCode = Result.Canceled;
        internal Intent resultData;
        public void SetResult(Result resultCode, Intent data = null) { this.resultCode = resultCode; resultData = data; }
        /// <summary>
        /// Every permission is granted at once and the result callback runs synchronously within
        /// this call, with no prompt. CheckSelfPermission below likewise always answers Granted.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode) =>
            OnRequestPermissionsResult(requestCode, permissions, permissions.Select(p => Android.Content.PM.Permission.Granted).ToArray());
        public Android.Content.PM.Permission CheckSelfPermission(string permission) => Android.Content.PM.Permission.Granted;
        public void OverridePendingTransition(int enter, int exit) { }
    }

    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

    public interface IWindowManager { Display DefaultDisplay { get; } }
    class WindowManagerImpl : Java.Lang.Object, IWindowManager { public Display DefaultDisplay { get; } = new Display(); }

    /// <summary>The activities that are open, first the oldest; the host shows the last.</summary>
    public static class ActivityStack
    {
        public static readonly List<Activity> Activities = new List<Activity>();
        /// <summary>Intents that no activity of the app answers (calls, web pages, files): the host prints them.</summary>
        public static readonly List<Intent> ExternalIntents = new List<Intent>();
        public static readonly List<Dialog> Dialogs = new List<Dialog>();
        public static event Action ScreenChanged;
        public static Activity Top => Activities.LastOrDefault();
        public static void Changed() => ScreenChanged?.Invoke();

        public static void Start(Intent intent, Activity caller, int requestCode = -1)
        {
            if (intent.Component == null || !typeof(Activity).IsAssignableFrom(intent.Component))
            {
                ExternalIntents.Add(intent);
                Changed();
                return;
            }
            Looper.MainLooper.Post(() => Launch(intent, caller, requestCode));
        }

        static void Launch(Intent intent, Activity caller, int requestCode)
        {
            var previous = Top;
            var attr = (ActivityAttribute)Attribute.GetCustomAttribute(intent.Component, typeof(ActivityAttribute));
            if (previous != null && previous.GetType() == intent.Component && attr?.LaunchMode == Android.Content.PM.LaunchMode.SingleTop)
            {
                previous.Dispatch("pause");
                previous.DeliverNewIntent(intent);
                previous.Dispatch("resume");
                Changed();
                return;
            }
            if ((intent.Flags & ActivityFlags.ClearTop) != 0)
            {
                var existing = Activities.LastOrDefault(a => a.GetType() == intent.Component);
                if (existing != null)
                {
                    // Only the activities above the match are finished. The match is neither
                    // recreated nor given the intent, whereas Android recreates it in standard
                    // launch mode or delivers onNewIntent when single top applies.
                    foreach (var a in Activities.Skip(Activities.IndexOf(existing) + 1).Reverse().ToList()) Finish(a);
                    return;
                }
            }
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            activity.Title = attr?.Label ?? intent.Component.Name;
            activity.caller = requestCode >= 0 ? caller : null;
            activity.requestCode = requestCode;
            previous?.Dispatch("pause");
            Activities.Add(activity);
            activity.Dispatch("create");
            activity.Dispatch("start");
            activity.Dispatch("resume");
            if (previous != null && Activities.Contains(previous))
            {
                previous.Dispatch("stop");
                var prevAttr = (ActivityAttribute)Attribute.GetCustomAttribute(previous.GetType(), typeof(ActivityAttribute));
                if (prevAttr?.NoHistory == true || (intent.Flags & ActivityFlags.ClearTask) != 0) Remove(previous);
            }
            if ((intent.Flags & ActivityFlags.ClearTask) != 0)
                foreach (var a in Activities.Where(a => a != activity).ToList()) Remove(a);
            Changed();
        }

        public static void Finish(Activity activity)
        {
            if (activity.IsFinishing || !Activities.Contains(activity)) return;
            activity.IsFinishing = true;
            Looper.MainLooper.Post(() =>
            {
                var wasTop = Top == activity;
                if (wasTop) activity.Dispatch("pause");
                Activities.Remove(activity);
                Dialogs.RemoveAll(d => d.Owner == activity);
                if (wasTop && Top != null)
                {
                    if (activity.caller == Top) Top.DeliverResult(activity.requestCode, activity.resultCode, activity.resultData);
                    Top.Dispatch("restart");
                    Top.Dispatch("start");
                    Top.Dispatch("resume");
                }
                if (wasTop) activity.Dispatch("stop");
                activity.Dispatch("destroy");
                Changed();
            });
        }

        static void Remove(Activity activity)
        {
            Activities.Remove(activity);
            activity.IsFinishing = true;
            activity.Dispatch("destroy");
        }

        /// <summary>The back key: the top dialog is cancelled, else the top activity handles it.</summary>
        public static void Back()
        {
            var dialog = Dialogs.LastOrDefault();
            if (dialog != null) { dialog.Cancel(); return; }
            Top?.OnBackPressed();
            Changed();
        }
    }

    public partial class Activity
    {
        internal Activity caller;
        internal int requestCode = -1;
    }

    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        public Dialog(Context context) { Context = context; Owner = ActivityStack.Top; }
        public Context Context { get; }
        internal Activity Owner { get; }
        public string Title { get; set; }
        public string Message { get; set; }
        public bool IsShowing => ActivityStack.Dialogs.Contains(this);
        public bool Cancelable { get; set; } = true;
        public View ContentView { get; protected set; }
        /// <summary>The labelled buttons ("positive", "negative", "neutral") and list items the host can tap.</summary>
        public readonly List<(string key, string label, Action action)> Choices = new List<(string, string, Action)>();
        public event EventHandler DismissEvent;
        public event EventHandler CancelEvent;
        public virtual void Show() { if (!IsShowing) ActivityStack.Dialogs.Add(this); ActivityStack.Changed(); }
        public void Dismiss() { ActivityStack.Dialogs.Remove(this); DismissEvent?.Invoke(this, EventArgs.Empty); ActivityStack.Changed(); }
        /// <summary>
        /// Does nothing when the dialog is not cancelable. On Android, setCancelable only blocks
        /// the back key and touches outside, and cancel() called from code still cancels.
        /// </summary>
        public void Cancel() { if (!Cancelable) return; CancelEvent?.Invoke(this, EventArgs.Empty); Dismiss(); }
        /// <summary>
        /// Dismisses the dialog and raises DismissEvent. Android's hide only makes the dialog
        /// invisible, without dismissing it or notifying dismiss listeners.
        /// </summary>
        public void Hide() => Dismiss();
        public void SetCancelable(bool cancelable) => Cancelable = cancelable;
        public void SetContentView(View view) => ContentView = view;
        public void SetTitle(string title) => Title = title;
        /// <summary>
        /// Always null, while an Android dialog always has a window.
        /// </summary>
        public Window Window => null;
        /// <summary>Taps a choice by key or by number; false if there is none.</summary>
        public bool Choose(string key)
        {
            var c = Choices.FirstOrDefault(x => x.key == key);
            if (c.key == null && int.TryParse(key, out var n) && n >= 0 && n < Choices.Count) c = Choices[n];
            if (c.key == null) return false;
            Dismiss();
            c.action?.Invoke();
            return true;
        }
    }

    public class AlertDialog : Dialog
    {
        protected AlertDialog(Context context) : base(context) { }
        public void SetMessage(string message) => Message = message;
        public void SetView(View view) => ContentView = view;
        public void SetButton(int which, string text, EventHandler<DialogClickEventArgs> handler) =>
            Choices.Add((which == -1 ? "positive" : which == -2 ? "negative" : "neutral", text, () => handler?.Invoke(this, new DialogClickEventArgs(which))));
        public void SetButton2(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(-2, text, handler);

        public class Builder
        {
            readonly AlertDialog dialog;
            public Builder(Context context) { dialog = new AlertDialog(context); }
            public Builder(Context context, int theme) : this(context) { }
            public Builder SetTitle(string title) { dialog.Title = title; return this; }
            public Builder SetTitle(int titleId) { dialog.Title = dialog.Context.GetString(titleId); return this; }
            public Builder SetMessage(string message) { dialog.Message = message; return this; }
            public Builder SetMessage(int messageId) { dialog.Message = dialog.Context.GetString(messageId); return this; }
            public Builder SetCancelable(bool cancelable) { dialog.Cancelable = cancelable; return this; }
            public Builder SetView(View view) { dialog.ContentView = view; return this; }
            public Builder SetIcon(int icon) => this;
            Builder Button(string key, string text, EventHandler<DialogClickEventArgs> handler, int which)
            {
                dialog.Choices.Add((key, text, () => handler?.Invoke(dialog, new DialogClickEventArgs(which))));
                return this;
            }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button("positive", text, handler, -1);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button("negative", text, handler, -2);
            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetNegativeButton(dialog.Context.GetString(textId), handler);
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => Button("neutral", text, handler, -3);
            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler)
            {
                for (int i = 0; i < items.Length; i++) { var n = i; dialog.Choices.Add(("item" + n, items[n], () => handler?.Invoke(dialog, new DialogClickEventArgs(n)))); }
                return this;
            }
            public AlertDialog Create() => dialog;
            public AlertDialog Show() { dialog.Show(); return dialog; }
        }
    }

    public class FragmentManager : Java.Lang.Object { }

    public enum DownloadVisibility { Visible = 0, VisibleNotifyCompleted = 1, Hidden = 2, VisibleNotifyOnlyCompletion = 3 }

    /// <summary>Downloads a request's URI into its destination with HttpClient.</summary>
    public class DownloadManager : Java.Lang.Object
    {
        public const string ActionDownloadComplete = "android.intent.action.DOWNLOAD_COMPLETE";
        public const string ExtraDownloadId = "extra_download_id";
        readonly System.Collections.Generic.List<string> files = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Returns a file URI for the saved path. Android gives a content URI from the download
        /// provider.
        /// </summary>
        public Android.Net.Uri GetUriForDownloadedFile(long id) => id > 0 && id <= files.Count ? Android.Net.Uri.FromFile(new Java.IO.File(files[(int)id - 1])) : null;
        /// <summary>
        /// Downloads synchronously on the caller's thread and returns only after the file is
        /// written. Nothing here broadcasts ActionDownloadComplete, while Android queues the
        /// download in the background and announces when it finishes.
        /// </summary>
        public long Enqueue(Request request)
        {
            var client = new System.Net.Http.HttpClient();
            var bytes = client.GetByteArrayAsync(request.Uri.ToString()).Result;
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(request.Destination));
            System.IO.File.WriteAllBytes(request.Destination, bytes);
            files.Add(request.Destination);
            return files.Count;
        }

        public class Request : Java.Lang.Object
        {
            public Request(Android.Net.Uri uri) { Uri = uri; }
            public Android.Net.Uri Uri { get; }
            public string Destination { get; private set; }
            /// <summary>
            /// Title, description, MIME type, notification visibility and media scanning are
            /// accepted but have no effect.
            /// </summary>
            public Request SetTitle(string title) => this;
            public Request SetDescription(string description) => this;
            public Request SetMimeType(string mime) => this;
            public Request SetNotificationVisibility(DownloadVisibility visibility) => this;
            public Request AllowScanningByMediaScanner() => this;
            public Request SetDestinationInExternalPublicDir(string dirType, string subPath)
            {
                Destination = System.IO.Path.Combine(Android.OS.Environment.GetExternalStoragePublicDirectory(dirType).AbsolutePath, subPath);
                return this;
            }
            public Request SetDestinationInExternalFilesDir(Context context, string dirType, string subPath)
            {
                Destination = System.IO.Path.Combine(context.GetExternalFilesDir(dirType).AbsolutePath, subPath);
                return this;
            }
        }
    }
}
