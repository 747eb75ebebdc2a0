// Replacements for outside view libraries that no registry serves: Grantland's AutofitTextView
// (a TextView; no text measuring here), Clans' FloatingActionMenu/FloatingActionButton, and
// Picasso, which loads an image file or URL into an ImageView as the platform stand-in's Bitmap,
// running its resize, crop and transformations on that bitmap's size.
using System;
using System.IO;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Grantland.Widget
{
    /// <summary>
    /// Answers the widget and image-loading calls the app makes; menu state changes and image loads
    /// finish at once on the calling thread.
    /// </summary>
    public class AutofitTextView : TextView
    {
        public AutofitTextView(Context context) : base(context) { }
        public AutofitTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public float MinTextSize { get; set; }
        public void SetMinTextSize(int size) => MinTextSize = size;
        /// <summary>
        /// The argument is ignored here, while a real TextView keeps its text to that many lines.
        /// </summary>
        public void SetMaxLines(int lines) { }
    }
}

namespace Clans.Fab
{
    /// <summary>A menu button whose tap opens or closes the buttons inside it.</summary>
    public class FloatingActionMenu : ViewGroup
    {
        public FloatingActionMenu(Context context) : base(context) { Clickable = true; }
        public FloatingActionMenu(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }
        View.IOnClickListener menuListener;
        public bool IsOpened { get; private set; }
        public bool ClosedOnTouchOutside { get; private set; }
        public void SetOnMenuButtonClickListener(View.IOnClickListener l) => menuListener = l;
        public void SetClosedOnTouchOutside(bool close) => ClosedOnTouchOutside = close;
        public void Toggle(bool animate) { IsOpened = !IsOpened; Android.App.ActivityStack.Changed(); }
        public void Open(bool animate) { IsOpened = true; Android.App.ActivityStack.Changed(); }
        public void Close(bool animate) { IsOpened = false; Android.App.ActivityStack.Changed(); }

        /// <summary>The menu button itself: a child view of the menu, handed to the listener as Android does.</summary>
        public override bool PerformClick()
        {
            if (menuListener == null) { Toggle(true); return true; }
            var button = new View(Context);
            AddView(button);
            try { menuListener.OnClick(button); } finally { RemoveView(button); }
            return true;
        }
        public override string Describe() => base.Describe() + (IsOpened ? " [open]" : " [closed]") + " [tap]";
    }

    public class FloatingActionButton : ImageButton
    {
        public FloatingActionButton(Context context) : base(context) { }
        public FloatingActionButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public string LabelText { get; set; }
        public override string Describe() => base.Describe() + (string.IsNullOrEmpty(LabelText) ? "" : " \"" + LabelText + "\"");
    }
}

namespace Square.Picasso
{
    public interface ITransformation
    {
        Bitmap Transform(Bitmap source);
        string Key { get; }
    }

    public class Picasso : Java.Lang.Object
    {
        readonly Context context;
        Picasso(Context context) { this.context = context; }
        /// <summary>
        /// A new instance comes back on each call, where Picasso's With gives one shared instance.
        /// </summary>
        public static Picasso With(Context context) => new Picasso(context);
        public RequestCreator Load(string path) => new RequestCreator(context, path);
        public RequestCreator Load(Java.IO.File file) => new RequestCreator(context, file?.AbsolutePath);
        public RequestCreator Load(int resourceId) => new RequestCreator(context, resourceId);
        public RequestCreator Load(Android.Net.Uri uri) => new RequestCreator(context, uri?.ToString());
    }

    public enum MemoryPolicy { NoCache = 1, NoStore = 2 }

    public class RequestCreator : Java.Lang.Object
    {
        readonly Context context;
        readonly string path;
        readonly int resourceId;
        int width, height, placeholder, error;
        bool centerCrop, centerInside;
        readonly System.Collections.Generic.List<ITransformation> transformations = new System.Collections.Generic.List<ITransformation>();

        internal RequestCreator(Context context, string path) { this.context = context; this.path = path; }
        internal RequestCreator(Context context, int resourceId) { this.context = context; this.resourceId = resourceId; }

        public RequestCreator Resize(int targetWidth, int targetHeight) { width = targetWidth; height = targetHeight; return this; }
        /// <summary>
        /// The crop and inside flags are stored but Get never applies them, so only Resize and the
        /// transformations change the bitmap, unlike Picasso, which crops or fits the image.
        /// </summary>
        public RequestCreator CenterCrop() { centerCrop = true; return this; }
        public RequestCreator CenterInside() { centerInside = true; return this; }
        /// <summary>
        /// Does nothing here; Picasso would resize the image to the target view's size.
        /// </summary>
        public RequestCreator Fit() => this;
        public RequestCreator Placeholder(int resId) { placeholder = resId; return this; }
        public RequestCreator Error(int resId) { error = resId; return this; }
        public RequestCreator Transform(ITransformation t) { transformations.Add(t); return this; }
        public RequestCreator NoFade() => this;
        /// <summary>Nothing is cached here, so every policy loads afresh.</summary>
        public RequestCreator MemoryPolicy(MemoryPolicy policy, params MemoryPolicy[] more) => this;

        /// <summary>Loads the bitmap at once: from a resource, a file, or over HTTP.</summary>
        public Bitmap Get()
        {
            Bitmap bitmap;
            if (resourceId != 0) bitmap = BitmapFactory.DecodeResource(context.Resources, resourceId);
            else if (string.IsNullOrEmpty(path)) throw new ArgumentException("Path must not be empty.");
            else if (path.StartsWith("http://") || path.StartsWith("https://"))
            {
                using var http = new System.Net.Http.HttpClient { Timeout = TimeSpan.FromSeconds(20) };
                var bytes = http.GetByteArrayAsync(path).Result;
                bitmap = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);
            }
            else bitmap = BitmapFactory.DecodeFile(path.StartsWith("file://") ? new Uri(path).LocalPath : path);
            if (bitmap == null) throw new IOException("Failed to decode " + path);
            if (width > 0 || height > 0)
            {
                // A zero side keeps the aspect ratio of the other one.
                int w = width > 0 ? width : bitmap.Width * height / bitmap.Height;
                int h = height > 0 ? height : bitmap.Height * width / bitmap.Width;
                bitmap = Bitmap.CreateScaledBitmap(bitmap, w, h, true);
            }
            foreach (var t in transformations) bitmap = t.Transform(bitmap);
            return bitmap;
        }

        /// <summary>
        /// Loads synchronously before returning, whereas Picasso's Into loads in the background and
        /// sets the image later.
        /// </summary>
        public void Into(ImageView target)
        {
            if (placeholder != 0) target.SetImageResource(placeholder);
            try { target.SetImageBitmap(Get()); }
            catch (Exception) { if (error != 0) target.SetImageResource(error); }
        }
    }
}
