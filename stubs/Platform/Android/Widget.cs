// Stand-in for the Android platform: Android.Widget. Text, images, checked state, adapters and
// their rows are kept for real, so the host can print and tap them.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation { Horizontal = 0, Vertical = 1 }
    public enum ChoiceMode { None = 0, Single = 1, Multiple = 2 }
    public enum ToastLength { Short = 0, Long = 1 }
    public enum ScrollbarPosition { Default = 0 }

    public class TextView : View
    {
        public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }
        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
        protected TextView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        string text = "";
        public virtual string Text { get => text; set { text = value ?? ""; TextChanged?.Invoke(this, EventArgs.Empty); Android.App.ActivityStack.Changed(); } }
        public Java.Lang.ICharSequence TextFormatted { get => new Java.Lang.String(Text); set => Text = value?.ToString(); }
        public string Hint { get; set; }
        public float TextSize { get; set; } = 14;
        public GravityFlags Gravity { get; set; }
        public Color CurrentTextColor { get; private set; } = Color.Black;
        public Typeface Typeface { get; set; }
        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
        public Android.Text.TextUtils.TruncateAt Ellipsize { get; set; }
        public Android.Text.InputTypes InputType { get; set; }
        public PaintFlags PaintFlags { get; set; }
        public event EventHandler TextChanged;
        public void SetText(string value, BufferType type) => Text = value;
        public void SetText(Java.Lang.ICharSequence value, BufferType type) => Text = value?.ToString();
        public void SetText(int resId) => Text = Context.GetString(resId);
        public void SetTextColor(Color color) => CurrentTextColor = color;
        public void SetTextColor(Android.Content.Res.ColorStateList colors) => CurrentTextColor = new Color(colors.DefaultColor);
        /// <summary>
        /// The unit is ignored and the number is kept as given, unlike Android, where setTextSize
        /// converts the size to pixels and TextSize reads back in pixels.
        /// </summary>
        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;
        public void SetGravity(GravityFlags gravity) => Gravity = gravity;
        /// <summary>
        /// The call has no effect here, so text keeps its case, unlike Android, where allCaps shows
        /// the text in upper case.
        /// </summary>
        public void SetAllCaps(bool allCaps) { }
        public void SetTypeface(Typeface tf, TypefaceStyle style) => Typeface = tf;
        public void SetTypeface(Typeface tf) => Typeface = tf;
        public void SetLines(int lines) { }
        /// <summary>
        /// SetLines, SetMaxLines and SetSingleLine do nothing here, unlike Android, where they
        /// limit how many lines the text takes.
        /// </summary>
        public void SetMaxLines(int lines) { }
        public void SetSingleLine(bool single) { }
        public void SetTextAppearance(Context context, int resId) { }
        public void SetTextAppearance(int resId) { }
        public void SetLineSpacing(float add, float mult) { }
        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom) { }
        public void SetCompoundDrawablesWithIntrinsicBounds(Android.Graphics.Drawables.Drawable left, Android.Graphics.Drawables.Drawable top, Android.Graphics.Drawables.Drawable right, Android.Graphics.Drawables.Drawable bottom) { }
        public int CompoundDrawablePadding { get; set; }
        public override string Describe() => base.Describe() + (string.IsNullOrEmpty(Text) ? "" : " \"" + Text.Replace("\n", "\\n") + "\"");
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class AutoCompleteTextView : EditText
    {
        public AutoCompleteTextView(Context context) : base(context) { }
        public AutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { Clickable = true; }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }
        public Button(Context context, IAttributeSet attrs, int defStyle) : this(context, attrs) { }
        protected Button(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public class CompoundButton : Button
    {
        public CompoundButton(Context context) : base(context) { }
        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        bool isChecked;
        public bool Checked
        {
            get => isChecked;
            set { if (isChecked == value) return; isChecked = value; CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value)); Android.App.ActivityStack.Changed(); }
        }
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;
        public void Toggle() => Checked = !Checked;
        public override bool PerformClick() { Toggle(); base.PerformClick(); return true; }
        public override string Describe() => base.Describe() + (Checked ? " [on]" : " [off]");
        public class CheckedChangeEventArgs : EventArgs { public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; } public bool IsChecked { get; } }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
        public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Android.Graphics.Drawables.Drawable ThumbDrawable { get; set; } = new Android.Graphics.Drawables.Drawable();
        public Android.Graphics.Drawables.Drawable TrackDrawable { get; set; } = new Android.Graphics.Drawables.Drawable();
        public string TextOn { get; set; }
        public string TextOff { get; set; }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RadioButton : CompoundButton
    {
        /// <summary>
        /// A click toggles through CompoundButton, so tapping a checked radio button unchecks it
        /// here, unlike Android, where a checked RadioButton stays checked when clicked.
        /// </summary>
        public RadioButton(Context context) : base(context) { }
        public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ImageView : View
    {
        public enum ScaleType { Center, CenterCrop, CenterInside, FitCenter, FitXy, FitStart, FitEnd, Matrix }
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
        protected ImageView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public Android.Graphics.Drawables.Drawable Drawable { get; private set; }
        /// <summary>What the image shows, for the screen print: a resource name, a file or a URL.</summary>
        public string Source { get; private set; }
        public bool AdjustViewBounds { get; set; }
        public void SetImageResource(int resId) { Source = "@drawable/" + ResourceTable.EntryName(resId); Drawable = new Android.Graphics.Drawables.BitmapDrawable(BitmapFactory.DecodeResource(Resources, resId)) { ResourceId = resId }; Android.App.ActivityStack.Changed(); }
        public void SetImageBitmap(Bitmap bm) { Source = bm?.Source ?? "bitmap"; Drawable = new Android.Graphics.Drawables.BitmapDrawable(bm); Android.App.ActivityStack.Changed(); }
        public virtual void SetImageDrawable(Android.Graphics.Drawables.Drawable d) { Drawable = d; Source = d is Android.Graphics.Drawables.BitmapDrawable b ? b.Bitmap?.Source : d == null ? null : "drawable"; Android.App.ActivityStack.Changed(); }
        public void SetScaleType(ScaleType type) { }
        public void SetAdjustViewBounds(bool value) => AdjustViewBounds = value;
        public void SetColorFilter(Color color) { }
        public void SetColorFilter(Color color, PorterDuff.Mode mode) { }
        public void SetImageAlpha(int alpha) { }
        public override string Describe() => base.Describe() + (Source != null ? " <" + Source + ">" : "");
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { Clickable = true; }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }
        protected ImageButton(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ProgressBar(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
        /// <summary>
        /// Any value is stored as set, unlike Android, where setProgress clamps the value to the
        /// range up to Max.
        /// </summary>
        public int Progress { get; set; }
        public int Max { get; set; } = 100;
        public bool Indeterminate { get; set; }
        public Android.Graphics.Drawables.Drawable ProgressDrawable { get; set; }
        public Android.Graphics.Drawables.Drawable IndeterminateDrawable { get; set; }
        public override string Describe() => base.Describe() + " " + Progress + "/" + Max;
    }

    public class Space : View
    {
        public Space(Context context) : base(context) { }
        public Space(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
        protected FrameLayout(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int w, int h) : base(w, h) { }
            public LayoutParams(int w, int h, GravityFlags gravity) : base(w, h) { Gravity = gravity; }
            public GravityFlags Gravity { get; set; }
        }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public bool FillViewport { get; set; }
        public void ScrollTo(int x, int y) { }
        public void FullScroll(FocusSearchDirection direction) { }
        public bool SmoothScrollingEnabled { get; set; }
    }

    public enum FocusSearchDirection { Up = 33, Down = 130 }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
        protected LinearLayout(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public Orientation Orientation { get; set; }
        public GravityFlags Gravity { get; set; }
        public int DividerPadding { get; set; }
        public float WeightSum { get; set; }
        public void SetGravity(GravityFlags gravity) => Gravity = gravity;
        public void SetHorizontalGravity(GravityFlags gravity) => Gravity = gravity;
        public void SetVerticalGravity(GravityFlags gravity) => Gravity = gravity;

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int w, int h) : base(w, h) { }
            public LayoutParams(int w, int h, float weight) : base(w, h) { Weight = weight; }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public float Weight { get; set; }
            public GravityFlags Gravity { get; set; }
        }
    }

    /// <summary>
    /// Checking one child here leaves the other radio buttons unchanged, unlike Android, where
    /// RadioGroup unchecks the others so only one stays checked.
    /// </summary>
    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context) { }
        public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public enum LayoutRules { LeftOf = 0, RightOf = 1, Above = 2, Below = 3, AlignParentLeft = 9, AlignParentTop = 10, AlignParentRight = 11, AlignParentBottom = 12, CenterInParent = 13, CenterHorizontal = 14, CenterVertical = 15, AlignParentEnd = 21, AlignParentStart = 20 }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected RelativeLayout(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public GravityFlags Gravity { get; set; }
        public void SetGravity(GravityFlags gravity) => Gravity = gravity;

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int w, int h) : base(w, h) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public readonly Dictionary<LayoutRules, int> Rules = new Dictionary<LayoutRules, int>();
            public void AddRule(LayoutRules verb) => Rules[verb] = -1;
            public void AddRule(LayoutRules verb, int anchor) => Rules[verb] = anchor;
            public void RemoveRule(LayoutRules verb) => Rules.Remove(verb);
        }
    }

    public class GridLayout : ViewGroup
    {
        public GridLayout(Context context) : base(context) { }
        public GridLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
    }

    public class Toast : Java.Lang.Object
    {
        /// <summary>Every toast shown, newest last: the host prints them.</summary>
        public static readonly List<string> Shown = new List<string>();
        readonly string text;
        Toast(string text) { this.text = text; }
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context.GetString(resId));
        public void Show() { Shown.Add(text); Android.App.ActivityStack.Changed(); }
        public void SetGravity(GravityFlags gravity, int x, int y) { }
    }

    public interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
        void RegisterDataSetObserver(Action observer);
    }
    public interface IListAdapter : IAdapter { }
    public interface ISpinnerAdapter : IAdapter { }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        readonly List<Action> observers = new List<Action>();
        public BaseAdapter() { }
        protected BaseAdapter(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual bool HasStableIds => false;
        public void NotifyDataSetChanged() { foreach (var o in observers.ToList()) o(); }
        public void RegisterDataSetObserver(Action observer) => observers.Add(observer);
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => null;
    }

    public class ArrayAdapter<T> : BaseAdapter<T>
    {
        readonly Context context;
        readonly List<T> items;
        /// <summary>
        /// The items are copied into a new list, so later changes to the caller's list do not reach
        /// the adapter, unlike Android, where ArrayAdapter keeps the list it was given.
        /// </summary>
        public ArrayAdapter(Context context, int resource, IList<T> objects) { this.context = context; items = objects.ToList(); }
        public ArrayAdapter(Context context, int resource, T[] objects) : this(context, resource, (IList<T>)objects) { }
        public override T this[int position] => items[position];
        public override int Count => items.Count;
        public override long GetItemId(int position) => position;
        /// <summary>
        /// The layout resource is ignored and each row is a new plain TextView, unlike Android,
        /// which inflates the given resource and can reuse convertView.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent) => new TextView(context) { Text = items[position]?.ToString() };
        public void SetDropDownViewResource(int resource) { }
    }

    public class ArrayAdapter : ArrayAdapter<string>
    {
        public ArrayAdapter(Context context, int resource, IList<string> objects) : base(context, resource, objects) { }
    }

    /// <summary>Rows come from the adapter, as views that are this group's children.</summary>
    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        IListAdapter adapter;
        public IListAdapter Adapter
        {
            get => adapter;
            set { adapter = value; adapter?.RegisterDataSetObserver(() => { if (adapter == value) Fill(); }); Fill(); }
        }
        protected void Fill()
        {
            RemoveAllViews();
            if (adapter == null) return;
            // Every row's view is built at once as a child, unlike Android's ListView, which
            // builds only visible rows and recycles them.
            for (int i = 0; i < adapter.Count; i++) AddView(adapter.GetView(i, null, this));
        }
        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public int SelectedItemPosition { get; protected set; } = -1;
        public virtual bool PerformItemClick(View view, int position, long id)
        {
            SelectedItemPosition = position;
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, view, position, id));
            Android.App.ActivityStack.Changed();
            return ItemClick != null;
        }
        public Java.Lang.Object GetItemAtPosition(int position) => adapter?.GetItem(position);
        public void SetSelection(int position) => SelectedItemPosition = position;
        public int Count => adapter?.Count ?? 0;

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
        public class ItemLongClickEventArgs : ItemClickEventArgs { public ItemLongClickEventArgs(AdapterView p, View v, int pos, long id) : base(p, v, pos, id) { } public bool Handled { get; set; } }
        public class ItemSelectedEventArgs : ItemClickEventArgs { public ItemSelectedEventArgs(AdapterView p, View v, int pos, long id) : base(p, v, pos, id) { } }
    }

    public class ListView : AdapterView
    {
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        readonly SparseBooleanArray checkedPositions = new SparseBooleanArray();
        public ChoiceMode ChoiceMode { get; set; }
        public int DividerHeight { get; set; }
        public Android.Graphics.Drawables.Drawable Divider { get; set; }
        public SparseBooleanArray CheckedItemPositions => checkedPositions;
        /// <summary>
        /// The first checked position is returned in any choice mode, unlike Android, where
        /// getCheckedItemPosition gives a position only in single choice mode.
        /// </summary>
        public int CheckedItemPosition { get { for (int i = 0; i < checkedPositions.Size(); i++) if (checkedPositions.ValueAt(i)) return checkedPositions.KeyAt(i); return -1; } }
        public void SetItemChecked(int position, bool value)
        {
            if (ChoiceMode == ChoiceMode.Single && value) checkedPositions.Clear();
            checkedPositions.Put(position, value);
            Android.App.ActivityStack.Changed();
        }
        public bool IsItemChecked(int position) => checkedPositions.Get(position);
        public void ClearChoices() => checkedPositions.Clear();
        public override bool PerformItemClick(View view, int position, long id)
        {
            if (ChoiceMode == ChoiceMode.Multiple) SetItemChecked(position, !IsItemChecked(position));
            else if (ChoiceMode == ChoiceMode.Single) SetItemChecked(position, true);
            return base.PerformItemClick(view, position, id);
        }
        public void SetAdapter(IListAdapter adapter) => Adapter = adapter;
        /// <summary>
        /// Header and footer views are ignored here, unlike Android, where they are added as extra
        /// rows.
        /// </summary>
        public void AddHeaderView(View v) { }
        public void AddFooterView(View v) { }
    }

    public class GridView : ListView
    {
        public GridView(Context context) : base(context) { }
        public GridView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public int NumColumns { get; set; }
    }

    public class Spinner : AdapterView
    {
        public Spinner(Context context) : base(context) { }
        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class NumberPicker : LinearLayout
    {
        public NumberPicker(Context context) : base(context) { }
        public NumberPicker(Context context, IAttributeSet attrs) : base(context, attrs) { }
        int value;
        public int MinValue { get; set; }
        public int MaxValue { get; set; }
        public bool WrapSelectorWheel { get; set; }
        public DescendantFocusability DescendantFocusability2 { get; set; }
        string[] displayed;
        public string[] GetDisplayedValues() => displayed;
        public void SetDisplayedValues(string[] values) => displayed = values;
        public int Value
        {
            get => value;
            set { var old = this.value; this.value = Math.Max(MinValue, Math.Min(MaxValue, value)); if (old != this.value) { ValueChanged?.Invoke(this, new ValueChangeEventArgs(old, this.value)); listener?.OnValueChange(this, old, this.value); } }
        }
        IOnValueChangeListener listener;
        public void SetOnValueChangedListener(IOnValueChangeListener l) => listener = l;
        public interface IOnValueChangeListener { void OnValueChange(NumberPicker picker, int oldVal, int newVal); }
        public event EventHandler<ValueChangeEventArgs> ValueChanged;
        public override string Describe() => base.Describe() + " value " + Value + " (" + MinValue + ".." + MaxValue + ")" + (displayed != null ? " shows " + displayed[Value] : "");
        public class ValueChangeEventArgs : EventArgs { public ValueChangeEventArgs(int o, int n) { OldVal = o; NewVal = n; } public int OldVal { get; } public int NewVal { get; } }
    }

    public class DatePicker : FrameLayout
    {
        public DatePicker(Context context) : base(context) { }
        public DateTime DateTime { get; set; } = DateTime.Now;
    }

    public class TimePicker : FrameLayout
    {
        public TimePicker(Context context) : base(context) { }
        public int Hour { get; set; }
        public int Minute { get; set; }
    }
}
