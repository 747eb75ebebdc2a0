// Stand-in for the Android support libraries (V4, V7, Design): fragments attached by their
// managers and following the activity's lifecycle, pagers, tabs, drawer, recycler view and app bar.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.V4.App
{
    using View = Android.Views.View;
    public class Fragment : Java.Lang.Object
    {
        public Fragment() { }
        protected Fragment(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public Android.App.Activity Activity { get; internal set; }
        public Context Context => Activity;
        public View View { get; internal set; }
        public Bundle Arguments { get; set; }
        public bool IsAdded => Activity != null;
        public bool IsVisible => IsAdded && View != null;
        public bool IsResumed { get; internal set; }
        public bool HasOptionsMenu { get; set; }
        public bool UserVisibleHint { get; set; } = true;
        public bool RetainInstance { get; set; }
        public string Tag { get; internal set; }
        public FragmentManager FragmentManager { get; internal set; }
        /// <summary>
        /// Android's child fragments follow their parent fragment. Here the child manager is a
        /// separate one bound to the activity, and FragmentActivity dispatches lifecycle steps only
        /// to SupportFragmentManager.
        /// </summary>
        public FragmentManager ChildFragmentManager => childManager ??= new FragmentManager(Activity);
        FragmentManager childManager;
        public Android.Content.Res.Resources Resources => Activity?.Resources ?? Android.Content.Res.Resources.System;
        public string GetString(int resId) => Resources.GetString(resId);
        public void SetHasOptionsMenu(bool hasMenu) { HasOptionsMenu = hasMenu; Activity?.InvalidateOptionsMenu(); }
        public void StartActivity(Intent intent) => Activity.StartActivity(intent);
        public void StartActivityForResult(Intent intent, int requestCode) => Activity.StartActivityForResult(intent, requestCode);

        public virtual void OnAttach(Context context) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        public virtual void OnLowMemory() { }
        public virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual void OnPrepareOptionsMenu(IMenu menu) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) { }
        /// <summary>
        /// Does nothing here. FragmentActivity gates options menus by UserVisibleHint instead of by
        /// menu visibility as on Android.
        /// </summary>
        public virtual void SetMenuVisibility(bool menuVisible) { }
        public virtual void OnHiddenChanged(bool hidden) { }

        /// <summary>Brings the fragment up to the activity's state, its view inside the container.</summary>
        internal void Attach(Android.App.Activity activity, FragmentManager manager, ViewGroup container)
        {
            Activity = activity;
            FragmentManager = manager;
            OnAttach(activity);
            OnCreate(null);
            View = OnCreateView(LayoutInflater.From(activity), container, null);
            if (View != null) OnViewCreated(View, null);
            OnActivityCreated(null);
            OnStart();
            if (activity is FragmentActivity fa && fa.IsResumed) { OnResume(); IsResumed = true; }
        }

        internal void Detach()
        {
            if (IsResumed) { OnPause(); IsResumed = false; }
            OnStop();
            OnDestroyView();
            OnDestroy();
            OnDetach();
            View = null;
        }
    }

    public class DialogFragment : Fragment
    {
        public Dialog Dialog { get; private set; }
        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => null;
        /// <summary>
        /// Unlike Android, the fragment is not added to the manager, so FindFragmentByTag does not
        /// find it and no view lifecycle runs. Only OnCreateDialog is called.
        /// </summary>
        public void Show(FragmentManager manager, string tag)
        {
            Tag = tag;
            Activity = manager.Activity;
            FragmentManager = manager;
            Dialog = OnCreateDialog(null);
            Dialog?.Show();
        }
        public void Dismiss() => Dialog?.Dismiss();
    }

    public class FragmentManager : Java.Lang.Object
    {
        public FragmentManager(Android.App.Activity activity) { Activity = activity; }
        public Android.App.Activity Activity { get; }
        public readonly List<Fragment> Fragments = new List<Fragment>();
        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);
        public Fragment FindFragmentByTag(string tag) => Fragments.FirstOrDefault(f => f.Tag == tag);
        /// <summary>
        /// Always true, because Commit runs its operations at once and nothing is pending. No back
        /// stack is kept, so its count stays 0 and PopBackStack does nothing.
        /// </summary>
        public bool ExecutePendingTransactions() => true;
        public int BackStackEntryCount => 0;
        public void PopBackStack() { }

        internal void Add(Fragment f, ViewGroup container, string tag)
        {
            f.Tag = tag;
            Fragments.Add(f);
            f.Attach(Activity, this, container);
            if (f.View != null && container != null && f.View.Parent == null) container.AddView(f.View);
            Activity.InvalidateOptionsMenu();
        }

        internal void Remove(Fragment f)
        {
            if (!Fragments.Remove(f)) return;
            (f.View?.Parent as ViewGroup)?.RemoveView(f.View);
            f.Detach();
        }

        internal void Dispatch(string step)
        {
            foreach (var f in Fragments.ToList())
            {
                switch (step)
                {
                    case "resume": if (!f.IsResumed) { f.OnResume(); f.IsResumed = true; } break;
                    case "pause": if (f.IsResumed) { f.OnPause(); f.IsResumed = false; } break;
                    case "stop": f.OnStop(); break;
                    case "start": f.OnStart(); break;
                    case "destroy": f.Detach(); break;
                    case "lowmemory": f.OnLowMemory(); break;
                }
            }
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action> ops = new List<Action>();
        public FragmentTransaction(FragmentManager manager) { this.manager = manager; }
        ViewGroup Container(int id) => manager.Activity.FindViewById<ViewGroup>(id);
        public FragmentTransaction Add(int containerViewId, Fragment fragment) => Add(containerViewId, fragment, null);
        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) { ops.Add(() => manager.Add(fragment, Container(containerViewId), tag)); return this; }
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Replace(containerViewId, fragment, null);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
        {
            ops.Add(() =>
            {
                var container = Container(containerViewId);
                // Removes the fragments whose view sits in the container. Android removes every
                // fragment added with that container id, so here fragments with no view stay in
                // place.
                foreach (var f in manager.Fragments.Where(f => f.View?.Parent == container).ToList()) manager.Remove(f);
                manager.Add(fragment, container, tag);
            });
            return this;
        }
        public FragmentTransaction Remove(Fragment fragment) { ops.Add(() => manager.Remove(fragment)); return this; }
        public FragmentTransaction AddToBackStack(string name) => this;
        public FragmentTransaction SetTransition(int transit) => this;
        /// <summary>
        /// Runs every operation at once, where Android schedules the commit. It returns 0, where
        /// Android returns a negative number when AddToBackStack was not called.
        /// </summary>
        public int Commit() { foreach (var op in ops) op(); return 0; }
        public int CommitAllowingStateLoss() => Commit();
    }

    public class FragmentActivity : Android.App.Activity
    {
        public FragmentManager SupportFragmentManager { get; }
        public FragmentActivity() { SupportFragmentManager = new FragmentManager(this); }
        internal bool IsResumed { get; private set; }
        protected override void OnResume() { base.OnResume(); IsResumed = true; SupportFragmentManager.Dispatch("resume"); }
        protected override void OnPause() { SupportFragmentManager.Dispatch("pause"); IsResumed = false; base.OnPause(); }
        protected override void OnStart() { base.OnStart(); SupportFragmentManager.Dispatch("start"); }
        protected override void OnStop() { SupportFragmentManager.Dispatch("stop"); base.OnStop(); }
        protected override void OnDestroy() { SupportFragmentManager.Dispatch("destroy"); base.OnDestroy(); }
        public override void OnLowMemory() { SupportFragmentManager.Dispatch("lowmemory"); base.OnLowMemory(); }
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            var result = base.OnCreateOptionsMenu(menu);
            foreach (var f in SupportFragmentManager.Fragments.Where(f => f.HasOptionsMenu && f.UserVisibleHint)) f.OnCreateOptionsMenu(menu, MenuInflater);
            return result;
        }
        public override bool OnOptionsItemSelected(IMenuItem item) =>
            base.OnOptionsItemSelected(item) || SupportFragmentManager.Fragments.Where(f => f.HasOptionsMenu && f.UserVisibleHint).Any(f => f.OnOptionsItemSelected(item));
    }

    public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        readonly FragmentManager manager;
        readonly Dictionary<int, Fragment> created = new Dictionary<int, Fragment>();
        protected FragmentPagerAdapter(FragmentManager fm) { manager = fm; }
        public abstract Fragment GetItem(int position);
        public virtual long GetItemId(int position) => position;

        public override View Page(int position, ViewGroup container)
        {
            if (!created.TryGetValue(position, out var f) || GetItemPosition(f) == PositionNone)
            {
                if (f != null) manager.Remove(f);
                created[position] = f = GetItem(position);
                // The tag uses the position, while Android builds it from GetItemId, so the two
                // differ when GetItemId is overridden. No container is passed, so ViewPager adds
                // the view itself.
                manager.Add(f, null, "android:switcher:" + container.Id + ":" + position);
            }
            return f.View;
        }

        public void SetPrimary(int position)
        {
            foreach (var kv in created) kv.Value.UserVisibleHint = kv.Key == position;
            manager.Activity.InvalidateOptionsMenu();
        }
    }

    /// <summary>
    /// Behaves the same as FragmentPagerAdapter: no fragment state is saved and no fragment is
    /// destroyed when its page goes off screen.
    /// </summary>
    public abstract class FragmentStatePagerAdapter : FragmentPagerAdapter { protected FragmentStatePagerAdapter(FragmentManager fm) : base(fm) { } }

    public static class ActivityCompat
    {
        public static void RequestPermissions(Android.App.Activity activity, string[] permissions, int requestCode) => activity.RequestPermissions(permissions, requestCode);
        /// <summary>
        /// Always false, so apps never show a rationale.
        /// </summary>
        public static bool ShouldShowRequestPermissionRationale(Android.App.Activity activity, string permission) => false;
    }
}

namespace Android.Support.V4.Content
{
    using View = Android.Views.View;
    public static class ContextCompat
    {
        public static int GetColor(Context context, int id) => (context?.Resources ?? Android.Content.Res.Resources.System).GetColor(id);
        public static Android.Graphics.Drawables.Drawable GetDrawable(Context context, int id) => (context?.Resources ?? Android.Content.Res.Resources.System).GetDrawable(id);
        /// <summary>
        /// Always Granted, so no permission ever needs to be requested in this stub.
        /// </summary>
        public static Android.Content.PM.Permission CheckSelfPermission(Context context, string permission) => Android.Content.PM.Permission.Granted;
    }

    public class FileProvider : Java.Lang.Object
    {
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file) => Android.Net.Uri.FromFile(file);
    }
}

namespace Android.Support.V4.Graphics.Drawable
{
    using View = Android.Views.View;
    public static class DrawableCompat
    {
        public static Android.Graphics.Drawables.Drawable Wrap(Android.Graphics.Drawables.Drawable d) => d;
        public static void SetTint(Android.Graphics.Drawables.Drawable d, int color) { }
    }
}

namespace Android.Support.V4.View
{
    using View = Android.Views.View;
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public const int PositionNone = -2;
        public const int PositionUnchanged = -1;
        readonly List<Action> observers = new List<Action>();
        public abstract int Count { get; }
        public virtual int GetItemPosition(Java.Lang.Object @object) => PositionUnchanged;
        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;
        public void NotifyDataSetChanged() { foreach (var o in observers.ToList()) o(); }
        internal void Observe(Action a) => observers.Add(a);
        /// <summary>The view of a page (fragment adapters build it from the fragment).</summary>
        public abstract Android.Views.View Page(int position, ViewGroup container);
    }

    public class ViewPager : ViewGroup
    {
        public interface IOnPageChangeListener
        {
            void OnPageScrollStateChanged(int state);
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
        }
        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener>();
        PagerAdapter adapter;
        int current;
        public int OffscreenPageLimit { get; set; } = 1;
        public event EventHandler<PageSelectedEventArgs> PageSelected;
        public event EventHandler AdapterChanged;

        public PagerAdapter Adapter
        {
            get => adapter;
            set { adapter = value; current = 0; adapter?.Observe(() => { if (adapter == value) Populate(); }); Populate(); AdapterChanged?.Invoke(this, EventArgs.Empty); }
        }

        void Populate()
        {
            RemoveAllViews();
            if (adapter == null) return;
            // Builds every page at once and ignores OffscreenPageLimit. Android creates only the
            // current page and its neighbours within that limit.
            for (int i = 0; i < adapter.Count; i++)
            {
                var page = adapter.Page(i, this);
                if (page != null) { (page.Parent as ViewGroup)?.RemoveView(page); AddView(page); }
            }
            (adapter as Android.Support.V4.App.FragmentPagerAdapter)?.SetPrimary(current);
        }

        public int CurrentItem { get => current; set => SetCurrentItem(value, true); }
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            // An out-of-range item is ignored, where Android clamps it into range. Listeners fire
            // even when the item does not change, and no scrolling takes place.
            if (adapter == null || item < 0 || item >= adapter.Count) return;
            current = item;
            foreach (var l in listeners.ToList()) { l.OnPageScrolled(item, 0, 0); l.OnPageSelected(item); l.OnPageScrollStateChanged(0); }
            PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
            (adapter as Android.Support.V4.App.FragmentPagerAdapter)?.SetPrimary(item);
            Android.App.ActivityStack.Changed();
        }
        public void AddOnPageChangeListener(IOnPageChangeListener l) => listeners.Add(l);
        public void SetOnPageChangeListener(IOnPageChangeListener l) { listeners.Clear(); listeners.Add(l); }
        public void ClearOnPageChangeListeners() => listeners.Clear();
        /// <summary>Only the current page shows.</summary>
        public View CurrentPage => GetChildAt(current);
        public override string Describe() => base.Describe() + " page " + (current + 1) + "/" + (adapter?.Count ?? 0);

        public class PageSelectedEventArgs : EventArgs { public PageSelectedEventArgs(int position) { Position = position; } public int Position { get; } }
    }
}

namespace Android.Support.V4.Widget
{
    using View = Android.Views.View;
    public class DrawerLayout : ViewGroup
    {
        public interface IDrawerListener
        {
            void OnDrawerClosed(View drawerView);
            void OnDrawerOpened(View drawerView);
            void OnDrawerSlide(View drawerView, float slideOffset);
            void OnDrawerStateChanged(int newState);
        }
        public DrawerLayout(Context context) : base(context) { }
        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        readonly List<IDrawerListener> listeners = new List<IDrawerListener>();
        public bool IsOpen { get; private set; }
        /// <summary>
        /// The drawer is the second child, and gravity or view arguments are ignored. Android finds
        /// drawers by their layout gravity.
        /// </summary>
        View Drawer => Children.Skip(1).FirstOrDefault();
        public void SetDrawerListener(IDrawerListener l) { listeners.Clear(); listeners.Add(l); }
        public void AddDrawerListener(IDrawerListener l) => listeners.Add(l);
        public bool IsDrawerOpen(int gravity) => IsOpen;
        public bool IsDrawerOpen(View drawer) => IsOpen;
        public void OpenDrawer(int gravity) => Set(true);
        public void OpenDrawer(View drawer) => Set(true);
        public void CloseDrawer(int gravity) => Set(false);
        public void CloseDrawer(View drawer) => Set(false);
        public void CloseDrawers() => Set(false);
        void Set(bool open)
        {
            if (IsOpen == open) return;
            IsOpen = open;
            // Jumps straight to slide offset 0 or 1 and state 0 (idle), with no dragging or
            // settling steps.
            foreach (var l in listeners.ToList()) { l.OnDrawerSlide(Drawer, open ? 1 : 0); if (open) l.OnDrawerOpened(Drawer); else l.OnDrawerClosed(Drawer); l.OnDrawerStateChanged(0); }
            Android.App.ActivityStack.Changed();
        }
        public override string Describe() => base.Describe() + (IsOpen ? " [drawer open]" : "");
    }

    public class NestedScrollView : Android.Widget.FrameLayout
    {
        public NestedScrollView(Context context) : base(context) { }
        public NestedScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class SwipeRefreshLayout : ViewGroup
    {
        public SwipeRefreshLayout(Context context) : base(context) { }
        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public bool Refreshing { get; set; }
    }
}

namespace Android.Support.V7.App
{
    using View = Android.Views.View;
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        public ActionBar SupportActionBar { get; private set; }
        public void SetSupportActionBar(Android.Support.V7.Widget.Toolbar toolbar)
        {
            SupportActionBar = new ActionBar(this, toolbar);
            InvalidateOptionsMenu();
        }
        public override MenuInflater MenuInflater => new MenuInflater(this);
        public bool SupportRequestWindowFeature(int feature) => true;
    }

    public class AppCompatDelegate : Java.Lang.Object
    {
        public static bool CompatVectorFromResourcesEnabled { get; set; }
        public const int ModeNightNo = 1;
        public static int DefaultNightMode { get; set; }
    }

    public class ActionBar : Java.Lang.Object
    {
        readonly Android.Support.V7.Widget.Toolbar toolbar;
        internal ActionBar(Android.App.Activity activity, Android.Support.V7.Widget.Toolbar toolbar) { this.toolbar = toolbar; Title = activity.Title; }
        public string Title { get => toolbar?.Title; set { if (toolbar != null) toolbar.Title = value; } }
        /// <summary>
        /// Not passed to the toolbar, unlike Android's toolbar action bar, which shows the
        /// subtitle.
        /// </summary>
        public string Subtitle { get; set; }
        public bool IsShowing { get; private set; } = true;
        public bool HomeAsUp { get; private set; }
        public void SetDisplayHomeAsUpEnabled(bool v) => HomeAsUp = v;
        public void SetHomeButtonEnabled(bool v) { }
        public void SetDisplayShowHomeEnabled(bool v) { }
        public void SetDisplayShowTitleEnabled(bool v) { }
        public void SetHomeAsUpIndicator(int resId) { }
        public void SetHomeAsUpIndicator(Android.Graphics.Drawables.Drawable d) { }
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable d) { }
        public void SetIcon(int resId) { }
        public void Hide() => IsShowing = false;
        public void Show() => IsShowing = true;
        public float Elevation { get; set; }
    }

    public class ActionBarDrawerToggle : Java.Lang.Object, Android.Support.V4.Widget.DrawerLayout.IDrawerListener
    {
        readonly Android.Support.V4.Widget.DrawerLayout drawer;
        public ActionBarDrawerToggle(Android.App.Activity activity, Android.Support.V4.Widget.DrawerLayout drawerLayout, int openRes, int closeRes) { drawer = drawerLayout; }
        public ActionBarDrawerToggle(Android.App.Activity activity, Android.Support.V4.Widget.DrawerLayout drawerLayout, Android.Support.V7.Widget.Toolbar toolbar, int openRes, int closeRes) : this(activity, drawerLayout, openRes, closeRes)
        {
            if (toolbar != null) toolbar.NavigationClick += (s, e) => Toggle();
        }
        public bool DrawerIndicatorEnabled { get; set; } = true;
        public void SyncState() { }
        void Toggle() { if (drawer.IsOpen) drawer.CloseDrawers(); else drawer.OpenDrawer((int)GravityFlags.Start); }
        public void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }
        /// <summary>The home (drawer icon) item toggles the drawer.</summary>
        public bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item?.ItemId != Android.Resource.Id.Home || !DrawerIndicatorEnabled) return false;
            Toggle();
            return true;
        }
        public virtual void OnDrawerClosed(View drawerView) { }
        public virtual void OnDrawerOpened(View drawerView) { }
        public virtual void OnDrawerSlide(View drawerView, float slideOffset) { }
        public virtual void OnDrawerStateChanged(int newState) { }
    }
}

namespace Android.Support.V7.Widget
{
    using View = Android.Views.View;
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        string title;
        public string Title { get => title; set { title = value; Android.App.ActivityStack.Changed(); } }
        public string Subtitle { get; set; }
        public event EventHandler NavigationClick;
        public void SetTitle(string t) => Title = t;
        public void SetTitleTextColor(Android.Graphics.Color c) { }
        public void SetNavigationIcon(int resId) { }
        /// <summary>A tap on the navigation (home) icon.</summary>
        public void PerformNavigationClick() => NavigationClick?.Invoke(this, EventArgs.Empty);
        public override string Describe() => base.Describe() + (string.IsNullOrEmpty(Title) ? "" : " \"" + Title + "\"");
    }

    public class CardView : Android.Widget.FrameLayout
    {
        public CardView(Context context) : base(context) { }
        public CardView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public float Radius { get; set; }
        public float CardElevation { get; set; }
        public void SetCardBackgroundColor(Android.Graphics.Color c) { }
    }

    public class RecyclerView : ViewGroup
    {
        public RecyclerView(Context context) : base(context) { }
        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        Adapter adapter;
        public LayoutManager GetLayoutManager() => layoutManager;
        LayoutManager layoutManager;
        public bool HasFixedSize { get; set; }
        public void SetLayoutManager(LayoutManager layout) => layoutManager = layout;
        public void SetAdapter(Adapter a) { adapter = a; a.Attach(this); Populate(); }
        public Adapter GetAdapter() => adapter;
        public void SetItemAnimator(ItemAnimator a) { }
        public void AddItemDecoration(ItemDecoration d) { }
        public void ScrollToPosition(int position) { }
        public void SmoothScrollToPosition(int position) { }
        public void AddOnScrollListener(OnScrollListener l) { }

        internal void Populate()
        {
            // Creates and binds a holder for every item on each call, with no recycling, and
            // ignores the layout manager. Android binds only the items on screen and reuses
            // holders. Every Notify call rebuilds the whole list.
            RemoveAllViews();
            if (adapter == null) return;
            for (int i = 0; i < adapter.ItemCount; i++)
            {
                var holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(i));
                holder.position = i;
                adapter.OnBindViewHolder(holder, i);
                (holder.ItemView.Parent as ViewGroup)?.RemoveView(holder.ItemView);
                AddView(holder.ItemView);
            }
        }

        public abstract class Adapter : Java.Lang.Object
        {
            readonly List<RecyclerView> views = new List<RecyclerView>();
            internal void Attach(RecyclerView v) { if (!views.Contains(v)) views.Add(v); }
            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual int GetItemViewType(int position) => 0;
            public virtual long GetItemId(int position) => position;
            public bool HasStableIds { get; set; }
            public void NotifyDataSetChanged() { foreach (var v in views) v.Populate(); }
            public void NotifyItemChanged(int position) => NotifyDataSetChanged();
            public void NotifyItemInserted(int position) => NotifyDataSetChanged();
            public void NotifyItemRemoved(int position) => NotifyDataSetChanged();
            public void NotifyItemRangeChanged(int start, int count) => NotifyDataSetChanged();
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) { ItemView = itemView; }
            public View ItemView { get; }
            internal int position = -1;
            public int AdapterPosition => position;
            public int LayoutPosition => position;
            public int Position => position;
            /// <summary>
            /// Always 0 here, where Android reports the view type the holder was created for.
            /// </summary>
            public int ItemViewType => 0;
        }

        public abstract class LayoutManager : Java.Lang.Object { }
        public class ItemAnimator : Java.Lang.Object { }
        public class ItemDecoration : Java.Lang.Object { }
        public class OnScrollListener : Java.Lang.Object { }
        public new class LayoutParams : MarginLayoutParams { public LayoutParams(int w, int h) : base(w, h) { } }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;
        public LinearLayoutManager(Context context) { }
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { Orientation = orientation; }
        public int Orientation { get; set; } = Vertical;
    }

    public class GridLayoutManager : LinearLayoutManager
    {
        public GridLayoutManager(Context context, int spanCount) : base(context) { SpanCount = spanCount; }
        public int SpanCount { get; set; }
    }

    public class DefaultItemAnimator : RecyclerView.ItemAnimator { }
}

namespace Android.Support.Design.Widget
{
    using View = Android.Views.View;
    public class TabLayout : Android.Widget.HorizontalScrollView
    {
        public TabLayout(Context context) : base(context) { }
        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        readonly List<Tab> tabs = new List<Tab>();
        Android.Support.V4.View.ViewPager pager;
        public int TabCount => tabs.Count;
        /// <summary>
        /// Read from the pager, or 0 when there is none. Android tracks the selected tab itself.
        /// </summary>
        public int SelectedTabPosition => pager?.CurrentItem ?? 0;
        public int SelectedTabIndicatorColor { get; private set; }
        public event EventHandler<TabSelectedEventArgs> TabSelected;
        public Tab GetTabAt(int index) => index >= 0 && index < tabs.Count ? tabs[index] : null;
        public void SetSelectedTabIndicatorColor(Android.Graphics.Color color) => SelectedTabIndicatorColor = color;
        public void SetTabTextColors(Android.Graphics.Color normal, Android.Graphics.Color selected) { }
        public Tab NewTab() => new Tab(this, tabs.Count);
        public void AddTab(Tab tab) { tabs.Add(tab); RemoveAllViews(); foreach (var t in tabs) AddView(t.View); }

        /// <summary>
        /// Tabs are built once from the adapter's titles. Unlike Android, later adapter changes do
        /// not rebuild them.
        /// </summary>
        public void SetupWithViewPager(Android.Support.V4.View.ViewPager viewPager)
        {
            pager = viewPager;
            tabs.Clear();
            RemoveAllViews();
            var adapter = viewPager.Adapter;
            for (int i = 0; i < (adapter?.Count ?? 0); i++)
            {
                var tab = NewTab();
                tab.SetText(adapter.GetPageTitleFormatted(i)?.ToString());
                AddTab(tab);
            }
        }

        internal void Select(Tab tab)
        {
            pager?.SetCurrentItem(tab.Position, true);
            // Fires on every call, even for the tab already selected, where Android raises a
            // reselect event instead.
            TabSelected?.Invoke(this, new TabSelectedEventArgs(tab));
        }

        public override string Describe() => base.Describe() + " selected " + SelectedTabPosition;

        public class Tab : Java.Lang.Object
        {
            readonly TabLayout parent;
            internal Tab(TabLayout parent, int position)
            {
                this.parent = parent; Position = position;
                View = new Android.Widget.LinearLayout(parent.Context) { Id = -1 };
                View.Click += (s, e) => Select();
            }
            public int Position { get; }
            public string Text { get; private set; }
            public View CustomView { get; private set; }
            internal Android.Widget.LinearLayout View { get; }
            public Tab SetText(string text)
            {
                Text = text;
                if (CustomView == null) { View.RemoveAllViews(); View.AddView(new Android.Widget.TextView(parent.Context) { Text = text ?? "" }); }
                return this;
            }
            public Tab SetCustomView(View view)
            {
                CustomView = view;
                View.RemoveAllViews();
                (view.Parent as ViewGroup)?.RemoveView(view);
                View.AddView(view);
                return this;
            }
            public Tab SetIcon(int resId) => this;
            public void Select() => parent.Select(this);
            public bool IsSelected => parent.SelectedTabPosition == Position;
        }

        public class TabSelectedEventArgs : EventArgs { public TabSelectedEventArgs(Tab tab) { Tab = tab; } public Tab Tab { get; } }
    }

    public class NavigationView : Android.Widget.FrameLayout
    {
        public NavigationView(Context context) : base(context) { Menu = new Menu(context); }
        public NavigationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Menu = new Menu(context);
            var menu = attrs?.GetAttributeValue(null, "menu");
            if (menu != null) new MenuInflater(context).Inflate(Android.Runtime.ResourceTable.Id(menu), Menu);
        }
        public IMenu Menu { get; }
        public Android.Content.Res.ColorStateList ItemIconTintList { get; set; }
        public Android.Content.Res.ColorStateList ItemTextColor { get; set; }
        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;
        public View GetHeaderView(int index) => GetChildAt(index);
        public void SetCheckedItem(int id) { foreach (var i in ((Menu)Menu).AllItems) i.SetChecked(i.ItemId == id); }
        /// <summary>A tap on one of the menu's items.</summary>
        public bool Select(IMenuItem item)
        {
            var args = new NavigationItemSelectedEventArgs(true, item);
            NavigationItemSelected?.Invoke(this, args);
            return args.Handled;
        }
        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(bool handled, IMenuItem menuItem) { Handled = handled; MenuItem = menuItem; }
            public bool Handled { get; set; }
            public IMenuItem MenuItem { get; }
        }
    }

    public class BottomSheetBehavior : Java.Lang.Object
    {
        public const int StateDragging = 1;
        public const int StateSettling = 2;
        public const int StateExpanded = 3;
        public const int StateCollapsed = 4;
        public const int StateHidden = 5;
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<View, BottomSheetBehavior> behaviors = new System.Runtime.CompilerServices.ConditionalWeakTable<View, BottomSheetBehavior>();
        readonly View view;
        BottomSheetCallback callback;
        int state = StateCollapsed;
        BottomSheetBehavior(View view) { this.view = view; }
        /// <summary>
        /// Works for any view. Android throws when the view is not a child of a CoordinatorLayout
        /// with this behaviour.
        /// </summary>
        public static BottomSheetBehavior From(View view) => behaviors.GetValue(view, v => new BottomSheetBehavior(v));
        public int PeekHeight { get; set; }
        public bool Hideable { get; set; }
        public bool SkipCollapsed { get; set; }
        /// <summary>A hidden sheet is off the screen: the view is gone until the state changes.</summary>
        public int State
        {
            get => state;
            set
            {
                if (state == value) return;
                state = value;
                // The state changes at once with no settling step, and OnSlide is never called.
                view.Visibility = value == StateHidden ? ViewStates.Gone : ViewStates.Visible;
                callback?.OnStateChanged(view, value);
            }
        }
        public void SetBottomSheetCallback(BottomSheetCallback cb) => callback = cb;
        public abstract class BottomSheetCallback : Java.Lang.Object
        {
            public abstract void OnSlide(View bottomSheet, float slideOffset);
            public abstract void OnStateChanged(View bottomSheet, int newState);
        }
    }

    public class FloatingActionButton : Android.Widget.ImageButton
    {
        public FloatingActionButton(Context context) : base(context) { }
        public FloatingActionButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public void Show() => Visibility = ViewStates.Visible;
        public void Hide() => Visibility = ViewStates.Gone;
    }

    public class CoordinatorLayout : ViewGroup
    {
        public CoordinatorLayout(Context context) : base(context) { }
        public CoordinatorLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class AppBarLayout : Android.Widget.LinearLayout
    {
        public AppBarLayout(Context context) : base(context) { }
        public AppBarLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class CollapsingToolbarLayout : Android.Widget.FrameLayout
    {
        public CollapsingToolbarLayout(Context context) : base(context) { }
        public CollapsingToolbarLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public string Title { get; set; }
    }

    public class Snackbar : Java.Lang.Object
    {
        readonly string text;
        Snackbar(string text) { this.text = text; }
        public const int LengthShort = -1;
        public const int LengthLong = 0;
        public static Snackbar Make(View view, string text, int duration) => new Snackbar(text);
        /// <summary>
        /// Records the text in Toast.Shown instead of showing a bar. The view, the duration and any
        /// action are ignored.
        /// </summary>
        public void Show() { Android.Widget.Toast.Shown.Add(text); Android.App.ActivityStack.Changed(); }
    }
}
