// Stand-in for the Android platform: Android.Views. Views keep real state (id, visibility, text,
// children, listeners); LayoutInflater builds the view tree from the layout XML under Resources/.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;

namespace Android.Util
{
    /// <summary>The XML attributes of a view element in a layout.</summary>
    public interface IAttributeSet
    {
        string GetAttributeValue(string ns, string name);
        int AttributeCount { get; }
    }

    public class XmlAttributes : Java.Lang.Object, IAttributeSet
    {
        readonly XElement element;
        public XmlAttributes(XElement element) { this.element = element; }
        public string GetAttributeValue(string ns, string name) =>
            element.Attributes().FirstOrDefault(a => a.Name.LocalName == name && (ns == null || a.Name.NamespaceName == ns))?.Value;
        public string this[string name] => GetAttributeValue(null, name);
        public int AttributeCount => element.Attributes().Count();
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 2f;
        public float ScaledDensity { get; set; } = 2f;
        public int WidthPixels { get; set; } = 1080;
        public int HeightPixels { get; set; } = 1920;
        public Android.Util.DisplayMetricsDensity DensityDpi { get; set; } = (Android.Util.DisplayMetricsDensity)320;
        public float Xdpi { get; set; } = 320;
        public float Ydpi { get; set; } = 320;
    }

    public enum DisplayMetricsDensity { Low = 120, Medium = 160, High = 240, Xhigh = 320, Xxhigh = 480 }
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3 }

    public static class TypedValue
    {
        /// <summary>
        /// Pt falls through to the Density branch here, while Android scales points by xdpi/72;
        /// only Px and Sp get their own case.
        /// </summary>
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) =>
            unit == ComplexUnitType.Px ? value : unit == ComplexUnitType.Sp ? value * metrics.ScaledDensity : value * metrics.Density;
    }

    public static class Log
    {
        /// <summary>
        /// Every Log call here writes nothing and returns 0, while Android's Log writes to logcat
        /// and returns the number of bytes written.
        /// </summary>
        public static int Debug(string tag, string msg) => 0;
        public static int Info(string tag, string msg) => 0;
        public static int Error(string tag, string msg) => 0;
        public static int Warn(string tag, string msg) => 0;
    }

    public class SparseBooleanArray : Java.Lang.Object
    {
        readonly SortedDictionary<int, bool> map = new SortedDictionary<int, bool>();
        public bool Get(int key) => map.TryGetValue(key, out var v) && v;
        public bool Get(int key, bool def) => map.TryGetValue(key, out var v) ? v : def;
        public void Put(int key, bool value) => map[key] = value;
        public void Delete(int key) => map.Remove(key);
        public void Clear() => map.Clear();
        public int Size() => map.Count;
        public int KeyAt(int index) => map.Keys.ElementAt(index);
        public bool ValueAt(int index) => map.Values.ElementAt(index);
        public int IndexOfValue(bool value) => map.Values.ToList().IndexOf(value);
    }
}

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
    [Flags] public enum GravityFlags { NoGravity = 0, Top = 48, Bottom = 80, Left = 3, Right = 5, Start = 8388611, End = 8388613, CenterVertical = 16, CenterHorizontal = 1, Center = 17, FillHorizontal = 7, FillVertical = 112, ClipHorizontal = 8 }
    public enum TextAlignment { Inherit = 0, Gravity = 1, TextStart = 2, TextEnd = 3, Center = 4, ViewStart = 5, ViewEnd = 6 }
    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }
    [Flags] public enum SoftInput { StateHidden = 2, AdjustResize = 16, AdjustPan = 32 }
    [Flags] public enum WindowManagerFlags { Fullscreen = 1024, KeepScreenOn = 128 }
    public enum ShowAsAction { Never = 0, IfRoom = 1, Always = 2 }

    public class MotionEvent : Java.Lang.Object
    {
        public MotionEvent(MotionEventActions action, float x, float y) { Action = action; RawX = x; RawY = y; }
        public MotionEventActions Action { get; }
        public MotionEventActions ActionMasked => Action;
        public float RawX { get; }
        public float RawY { get; }
        public float GetX() => RawX;
        public float GetY() => RawY;
    }

    public enum SurfaceOrientation { Rotation0 = 0, Rotation90 = 1, Rotation180 = 2, Rotation270 = 3 }

    public class Display : Java.Lang.Object
    {
        /// <summary>
        /// Fills fixed values (1080 by 1920 at density 2) and leaves the dpi fields as they are,
        /// where Android reads them from the device's screen.
        /// </summary>
        public void GetMetrics(DisplayMetrics metrics) { metrics.WidthPixels = 1080; metrics.HeightPixels = 1920; metrics.Density = 2f; metrics.ScaledDensity = 2f; }
        public void GetSize(Point size) { size.X = 1080; size.Y = 1920; }
        public int Width => 1080;
        public SurfaceOrientation Rotation => SurfaceOrientation.Rotation0;
        public int Height => 1920;
    }

    public class Window : Java.Lang.Object
    {
        readonly Android.App.Activity activity;
        public Window(Android.App.Activity activity) { this.activity = activity; }
        public View DecorView => activity.ContentView;
        public void AddFlags(WindowManagerFlags flags) { }
        public void ClearFlags(WindowManagerFlags flags) { }
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) { }
        public void SetStatusBarColor(Color color) { }
        public void SetSoftInputMode(SoftInput mode) { }
    }

    public partial class View : Java.Lang.Object
    {
        public interface IOnClickListener { void OnClick(View v); }
        public interface IOnTouchListener { bool OnTouch(View v, MotionEvent e); }

        public View(Context context) { Context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { Attributes = attrs; }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context, attrs) { }
        protected View(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public Context Context { get; }
        public IAttributeSet Attributes { get; }
        public int Id { get; set; } = -1;
        ViewStates visibility;
        public ViewStates Visibility { get => visibility; set { visibility = value; Android.App.ActivityStack.Changed(); } }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Clickable { get; set; }
        public bool Focusable { get; set; }
        public bool Selected { get; set; }
        public bool Activated { get; set; }
        public float Alpha { get; set; } = 1f;
        public float Elevation { get; set; }
        public float TranslationY { get; set; }
        public float TranslationX { get; set; }
        public float ScaleX { get; set; } = 1f;
        public float ScaleY { get; set; } = 1f;
        public float Rotation { get; set; }
        public bool NestedScrollingEnabled { get; set; } = true;
        public int MinimumHeight { get; set; }
        public int MinimumWidth { get; set; }
        public string ContentDescription { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public IViewParent Parent { get; internal set; }
        public Android.Graphics.Drawables.Drawable Background { get; set; }
        public Color BackgroundColor { get; private set; }
        public TextAlignment TextAlignment { get; set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        /// <summary>
        /// Width and Height come from the layout params or fixed fallbacks of 1080 and 100, not
        /// from a layout pass as on Android; Measure does nothing, and Left and Top are always 0.
        /// </summary>
        public virtual int Width => LayoutParameters?.Width > 0 ? LayoutParameters.Width : 1080;
        public virtual int Height => LayoutParameters?.Height > 0 ? LayoutParameters.Height : 100;
        public int MeasuredWidth => Width;
        public int MeasuredHeight => Height;
        public void Measure(int widthMeasureSpec, int heightMeasureSpec) { }
        public int Left => 0;
        public int Top => 0;
        public int Right => Width;
        public int Bottom => Height;
        public Android.Content.Res.Resources Resources => Context?.Resources ?? Android.Content.Res.Resources.System;
        public View RootView { get { View v = this; while (v.Parent is View p) v = p; return v; } }

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<TouchEventArgs> Touch;
        public event EventHandler<FocusChangeEventArgs> FocusChange;
        IOnClickListener clickListener;

        public void SetOnClickListener(IOnClickListener l) { clickListener = l; Clickable = true; }
        /// <summary>
        /// Each call adds another handler instead of replacing the earlier listener, as Android
        /// does.
        /// </summary>
        public void SetOnTouchListener(IOnTouchListener l) { Touch += (s, e) => e.Handled = l.OnTouch(this, e.Event); }
        public virtual bool PerformClick()
        {
            if (!Enabled) return false;
            var handled = Click != null || clickListener != null;
            Click?.Invoke(this, EventArgs.Empty);
            clickListener?.OnClick(this);
            Android.App.ActivityStack.Changed();
            return handled;
        }
        public virtual bool CallOnClick() => PerformClick();
        public bool HasClickHandler => Click != null || clickListener != null;
        /// <summary>
        /// The args start with Handled set to true, so this returns true unless a Touch handler
        /// sets it to false; Android's onTouchEvent does not call the touch listener, which
        /// dispatchTouchEvent runs first.
        /// </summary>
        public virtual bool OnTouchEvent(MotionEvent e) { var args = new TouchEventArgs(true, e); Touch?.Invoke(this, args); return args.Handled; }
        public virtual bool DispatchTouchEvent(MotionEvent e) => OnTouchEvent(e);
        protected virtual void OnDraw(Canvas canvas) { }
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) { }
        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh) { }
        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }
        protected void SetMeasuredDimension(int w, int h) { }
        public virtual void Draw(Canvas canvas) => OnDraw(canvas);
        public void Invalidate() => Android.App.ActivityStack.Changed();
        public void PostInvalidate() => Invalidate();
        public void RequestLayout() { }
        public bool RequestFocus() => true;
        public void ClearFocus() { }
        public bool Post(Action action) { Android.OS.Looper.MainLooper.Post(action); return true; }
        public bool PostDelayed(Action action, long delay) => new Android.OS.Handler().PostDelayed(action, delay);
        public void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
        public void SetPaddingRelative(int start, int top, int end, int bottom) => SetPadding(start, top, end, bottom);
        public virtual void SetBackgroundColor(Color color) { BackgroundColor = color; Background = new Android.Graphics.Drawables.ColorDrawable(color); }
        public void SetBackgroundResource(int resid) { Background = new Android.Graphics.Drawables.ColorDrawable(Color.Transparent) { ResourceId = resid }; }
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable d) => Background = d;
        public void SetBackground(Android.Graphics.Drawables.Drawable d) => Background = d;
        public void SetMinimumHeight(int h) => MinimumHeight = h;
        public void SetMinimumWidth(int w) => MinimumWidth = w;
        public void SetLayerType(LayerType type, Paint paint) { }
        public void SetWillNotDraw(bool value) { }
        public void BringToFront() { }
        /// <summary>
        /// SetX and SetY ignore their argument, and GetLocationOnScreen always reports 0,0, whereas
        /// Android moves and locates the view.
        /// </summary>
        public void SetX(float x) { }
        public void SetY(float y) { }
        public void GetLocationOnScreen(int[] location) { location[0] = 0; location[1] = 0; }
        public ViewPropertyAnimator Animate() => new ViewPropertyAnimator(this);
        public void StartAnimation(Android.Views.Animations.Animation animation) { }
        public void ClearAnimation() { }

        public virtual View FindViewById(int id) => id == Id ? this : null;
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
        /// <summary>
        /// Compares the tag by reference and checks only this view, since ViewGroup has no
        /// override; Android compares with equals and searches the whole subtree.
        /// </summary>
        public View FindViewWithTag(Java.Lang.Object tag) => Tag == tag ? this : null;

        /// <summary>One line for the host's screen print: type, id, text and state.</summary>
        public virtual string Describe()
        {
            var sb = new StringBuilder(GetType().Name);
            if (Id != -1) sb.Append(" #").Append(ResourceTable.EntryName(Id));
            if (!Enabled) sb.Append(" [disabled]");
            if (Selected) sb.Append(" [selected]");
            if (HasClickHandler) sb.Append(" [tap]");
            return sb.ToString();
        }

        public class LongClickEventArgs : EventArgs { public LongClickEventArgs(bool handled) { Handled = handled; } public bool Handled { get; set; } }
        public class TouchEventArgs : EventArgs { public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; } public bool Handled { get; set; } public MotionEvent Event { get; } }
        public class FocusChangeEventArgs : EventArgs { public FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; } public bool HasFocus { get; } }

        public static class MeasureSpec
        {
            /// <summary>
            /// The mode is dropped, so a spec is just the size; Android packs the mode into the top
            /// two bits.
            /// </summary>
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => size;
            public static int GetSize(int spec) => spec;
        }
    }

    public enum MeasureSpecMode { Unspecified = 0, Exactly = 1073741824, AtMost = -2147483648 }
    public enum LayerType { None = 0, Software = 1, Hardware = 2 }
    public interface IViewParent { }

    public class ViewPropertyAnimator : Java.Lang.Object
    {
        readonly View view;
        public ViewPropertyAnimator(View view) { this.view = view; }
        public ViewPropertyAnimator Alpha(float v) { view.Alpha = v; return this; }
        public ViewPropertyAnimator TranslationY(float v) { view.TranslationY = v; return this; }
        public ViewPropertyAnimator TranslationX(float v) { view.TranslationX = v; return this; }
        /// <summary>
        /// The calls above set their values at once, and duration, delay and Start are ignored;
        /// Android animates toward those values over time.
        /// </summary>
        public ViewPropertyAnimator SetDuration(long d) => this;
        public ViewPropertyAnimator SetStartDelay(long d) => this;
        public void Start() { }
    }

    public class ViewGroup : View, IViewParent
    {
        readonly List<View> children = new List<View>();
        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
        protected ViewGroup(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public int ChildCount => children.Count;
        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;
        public IEnumerable<View> Children => children;
        public int IndexOfChild(View child) => children.IndexOf(child);
        public virtual void AddView(View child) => AddView(child, -1);
        public virtual void AddView(View child, int index)
        {
            if (child.Parent != null) throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            // An index past the end appends here, where Android throws IndexOutOfBoundsException.
            if (index < 0 || index > children.Count) children.Add(child); else children.Insert(index, child);
            child.Parent = this;
            Android.App.ActivityStack.Changed();
        }
        public virtual void AddView(View child, LayoutParams p) { child.LayoutParameters = p; AddView(child); }
        public virtual void AddView(View child, int index, LayoutParams p) { child.LayoutParameters = p; AddView(child, index); }
        public virtual void AddView(View child, int width, int height) => AddView(child, new LayoutParams(width, height));
        public virtual void RemoveView(View child) { if (children.Remove(child)) child.Parent = null; Android.App.ActivityStack.Changed(); }
        public void RemoveViewAt(int index) => RemoveView(children[index]);
        public virtual void RemoveAllViews() { foreach (var c in children) c.Parent = null; children.Clear(); Android.App.ActivityStack.Changed(); }
        public void RemoveAllViewsInLayout() => RemoveAllViews();
        public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;
        public bool ClipChildren { get; set; }
        public bool ClipToPadding { get; set; }
        public DescendantFocusability DescendantFocusability { get; set; }

        public override View FindViewById(int id)
        {
            if (id == Id) return this;
            foreach (var c in children.ToList())
            {
                var v = c.FindViewById(id);
                if (v != null) return v;
            }
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int FillParent = -1;
            public const int WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public LayoutParams(LayoutParams source) { Width = source.Width; Height = source.Height; }
            /// <summary>
            /// Reads nothing from the attributes and leaves both sizes at 0; Android takes
            /// layout_width and layout_height from them.
            /// </summary>
            public LayoutParams(Context c, IAttributeSet attrs) { }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public MarginLayoutParams(LayoutParams source) : base(source) { }
            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }
            public void SetMargins(int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
        }
    }

    public enum DescendantFocusability { BeforeDescendants = 131072, AfterDescendants = 262144, BlockDescendants = 393216 }

    /// <summary>Builds views from the layout XML files that aapt compiled the ids for.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        readonly Context context;
        LayoutInflater(Context context) { this.context = context; }
        public static LayoutInflater From(Context context) => new LayoutInflater(context);
        public Context Context => context;

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var doc = XDocument.Load(ResourceTable.File(resource));
            // A merge root with a null root gives a NullReferenceException here, and attachToRoot
            // is not checked; Android throws InflateException unless a root is given and
            // attachToRoot is true.
            if (doc.Root.Name.LocalName == "merge")
            {
                foreach (var e in doc.Root.Elements()) root.AddView(Build(e, root));
                return root;
            }
            var view = Build(doc.Root, root);
            if (root != null && attachToRoot) { root.AddView(view); return root; }
            return view;
        }

        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
        static readonly string[] defaultNamespaces = { "Android.Widget.", "Android.Views.", "Android.Webkit." };

        public static Type ViewType(string tag)
        {
            lock (types)
            {
                if (types.TryGetValue(tag, out var cached)) return cached;
                var names = tag.Contains('.') ? new[] { tag } : defaultNamespaces.Select(n => n + tag).ToArray();
                var all = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch { return new Type[0]; } });
                var type = all.FirstOrDefault(t => names.Any(n => string.Equals(t.FullName, n, StringComparison.OrdinalIgnoreCase)) && typeof(View).IsAssignableFrom(t))
                    ?? throw new InflateException("Binary XML file: Error inflating class " + tag);
                types[tag] = type;
                return type;
            }
        }

        View Build(XElement e, ViewGroup parent)
        {
            if (e.Name.LocalName == "include")
            {
                var included = Inflate(ResourceTable.Id((string)e.Attribute("layout")), null, false);
                var idAttr = (string)e.Attribute(android + "id");
                if (idAttr != null) included.Id = ResourceTable.Id(idAttr);
                return included;
            }
            var type = ViewType(e.Name.LocalName == "view" ? (string)e.Attribute("class") : e.Name.LocalName);
            var attrs = new XmlAttributes(e);
            var ctor = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            var view = ctor != null ? (View)ctor.Invoke(new object[] { context, attrs })
                : (View)Activator.CreateInstance(type, context);
            Apply(view, e);
            if (view is ViewGroup group)
                foreach (var child in e.Elements()) group.AddView(Build(child, group));
            (view as IInflatable)?.OnFinishInflate();
            return view;
        }

        void Apply(View view, XElement e)
        {
            string A(string name) => (string)e.Attribute(android + name);
            if (A("id") != null) view.Id = ResourceTable.Id(A("id"));
            var vis = A("visibility");
            if (vis == "gone") view.Visibility = ViewStates.Gone; else if (vis == "invisible") view.Visibility = ViewStates.Invisible;
            int Size(string s) => s == "match_parent" || s == "fill_parent" ? -1 : s == "wrap_content" || s == null ? -2 : (int)ParseDimension(s);
            // Every view gets MarginLayoutParams built here, whatever its parent's type; Android
            // has the parent generate its own kind of layout params.
            view.LayoutParameters = new ViewGroup.MarginLayoutParams(Size(A("layout_width")), Size(A("layout_height")));
            if (A("enabled") == "false") view.Enabled = false;
            if (view is Android.Widget.TextView tv)
            {
                if (A("text") != null) tv.Text = Resolve(A("text"));
                if (A("hint") != null) tv.Hint = Resolve(A("hint"));
            }
            if (view is Android.Widget.CompoundButton cb && A("checked") == "true") cb.Checked = true;
            if (view is Android.Widget.LinearLayout ll && A("orientation") == "vertical") ll.Orientation = Android.Widget.Orientation.Vertical;
            if (view is Android.Widget.ImageView iv && A("src") != null) iv.SetImageResource(ResourceTable.Id(A("src")));
        }

        static float ParseDimension(string s)
        {
            var digits = new string(s.TakeWhile(c => char.IsDigit(c) || c == '.').ToArray());
            // Units other than px are all multiplied by 2, the fixed density used throughout;
            // Android converts dp, sp, pt, in and mm each by its own rule. For example, "16dp"
            // gives 32 and "16px" gives 16.
            return float.TryParse(digits, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var f) ? f * (s.EndsWith("px") ? 1 : 2) : 0;
        }

        static string Resolve(string value)
        {
            // A missing string gives back the raw reference, and references other than @string/
            // stay as plain text; Android resolves all of them and throws when one is not found.
            if (value.StartsWith("@string/")) return ResourceTable.Value("string", value.Substring(8)) ?? value;
            return value;
        }
    }

    /// <summary>Views that finish their set-up once their children are inflated.</summary>
    public interface IInflatable { void OnFinishInflate(); }

    public class InflateException : Java.Lang.Exception { public InflateException(string m) : base(m) { } }

    public interface IMenuItem
    {
        int ItemId { get; }
        int GroupId { get; }
        string TitleFormatted { get; }
        bool IsChecked { get; }
        bool IsVisible { get; }
        IMenuItem SetTitle(string title);
        IMenuItem SetTitle(int title);
        IMenuItem SetChecked(bool value);
        IMenuItem SetVisible(bool value);
        IMenuItem SetEnabled(bool value);
        IMenuItem SetIcon(int icon);
        IMenuItem SetIcon(Android.Graphics.Drawables.Drawable icon);
        IMenuItem SetCheckable(bool value);
        IMenuItem SetShowAsAction(ShowAsAction action);
        ISubMenu SubMenu { get; }
        bool HasSubMenu { get; }
        Android.Graphics.Drawables.Drawable Icon { get; }
    }

    public interface IMenu
    {
        IMenuItem Add(string title);
        IMenuItem Add(int groupId, int itemId, int order, string title);
        IMenuItem FindItem(int id);
        IMenuItem GetItem(int index);
        int Size();
        void Clear();
        void RemoveItem(int id);
        bool HasVisibleItems { get; }
    }

    public interface ISubMenu : IMenu { }

    public class MenuItem : Java.Lang.Object, IMenuItem
    {
        public MenuItem(int id, string title) { ItemId = id; TitleFormatted = title; }
        public int ItemId { get; }
        public int GroupId { get; set; }
        public string TitleFormatted { get; private set; }
        public bool IsChecked { get; private set; }
        public bool IsVisible { get; private set; } = true;
        public bool IsEnabled { get; private set; } = true;
        public bool IsCheckable { get; private set; }
        public Android.Graphics.Drawables.Drawable Icon { get; private set; }
        public ISubMenu SubMenu { get; set; }
        public bool HasSubMenu => SubMenu != null;
        public IMenuItem SetTitle(string title) { TitleFormatted = title; Android.App.ActivityStack.Changed(); return this; }
        public IMenuItem SetTitle(int title) => SetTitle(Android.App.Application.Context.GetString(title));
        public IMenuItem SetChecked(bool value) { IsChecked = value; return this; }
        public IMenuItem SetVisible(bool value) { IsVisible = value; return this; }
        public IMenuItem SetEnabled(bool value) { IsEnabled = value; return this; }
        /// <summary>
        /// The icon id is ignored here, and so is the show-as-action value below.
        /// </summary>
        public IMenuItem SetIcon(int icon) => this;
        public IMenuItem SetIcon(Android.Graphics.Drawables.Drawable icon) { Icon = icon; return this; }
        public IMenuItem SetCheckable(bool value) { IsCheckable = value; return this; }
        public IMenuItem SetShowAsAction(ShowAsAction action) => this;
        public override string ToString() => TitleFormatted;
    }

    public class Menu : Java.Lang.Object, ISubMenu
    {
        public Menu(Context context) { Context = context; }
        public Context Context { get; }
        public readonly List<MenuItem> Items = new List<MenuItem>();
        public IMenuItem Add(string title) => Add(0, 0, 0, title);
        /// <summary>
        /// The order argument is ignored, so items keep the order they were added in; Android sorts
        /// items by it.
        /// </summary>
        public IMenuItem Add(int groupId, int itemId, int order, string title) { var i = new MenuItem(itemId, title) { GroupId = groupId }; Items.Add(i); return i; }
        public IMenuItem FindItem(int id)
        {
            foreach (var i in Items)
            {
                if (i.ItemId == id) return i;
                var inner = i.SubMenu?.FindItem(id);
                if (inner != null) return inner;
            }
            return null;
        }
        public IMenuItem GetItem(int index) => Items[index];
        public int Size() => Items.Count;
        public void Clear() => Items.Clear();
        public void RemoveItem(int id) => Items.RemoveAll(i => i.ItemId == id);
        public bool HasVisibleItems => Items.Any(i => i.IsVisible);
        /// <summary>All items, those of submenus included, in order.</summary>
        public IEnumerable<MenuItem> AllItems => Items.SelectMany(i => new[] { i }.Concat(i.SubMenu is Menu m ? m.AllItems : Enumerable.Empty<MenuItem>()));
    }

    public class MenuInflater : Java.Lang.Object
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        readonly Context context;
        public MenuInflater(Context context) { this.context = context; }
        public void Inflate(int menuRes, IMenu menu) => Fill(XDocument.Load(ResourceTable.File(menuRes)).Root, menu);

        void Fill(XElement root, IMenu menu)
        {
            foreach (var e in root.Elements())
            {
                if (e.Name.LocalName == "group") { Fill(e, menu); continue; }
                if (e.Name.LocalName != "item") continue;
                var title = (string)e.Attribute(android + "title") ?? "";
                if (title.StartsWith("@string/")) title = ResourceTable.Value("string", title.Substring(8));
                var item = (MenuItem)menu.Add(0, ResourceTable.Id((string)e.Attribute(android + "id")), 0, title);
                if ((string)e.Attribute(android + "checked") == "true") item.SetChecked(true);
                if ((string)e.Attribute(android + "visible") == "false") item.SetVisible(false);
                var sub = e.Element("menu");
                if (sub != null) { var m = new Menu(context); Fill(sub, m); item.SubMenu = m; }
            }
        }
    }
}

namespace Android.Views.Animations
{
    public class Animation : Java.Lang.Object
    {
        public long Duration { get; set; }
        public bool FillAfter { get; set; }
        public Android.Views.Animations.IInterpolator Interpolator { get; set; }
    }
    public interface IInterpolator { }
    public class AlphaAnimation : Animation { public AlphaAnimation(float from, float to) { } }
    public class TranslateAnimation : Animation { public TranslateAnimation(float a, float b, float c, float d) { } }
    public class AccelerateDecelerateInterpolator : Java.Lang.Object, IInterpolator { }
    /// <summary>
    /// The id is ignored and an empty Animation is returned, unlike Android, which loads the
    /// animation resource.
    /// </summary>
    public static class AnimationUtils { public static Animation LoadAnimation(Context context, int id) => new Animation(); }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }
    public enum ShowFlags { Implicit = 1, Forced = 2 }
    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(IBinder token, HideSoftInputFlags flags) => true;
        public void ShowSoftInput(View view, ShowFlags flags) { }
    }
    public interface IBinder { }
}
