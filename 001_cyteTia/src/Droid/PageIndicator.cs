using Android.Content;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;

namespace cyteTia.Droid
{
    /// <summary>
    /// A view that shows which page of a ViewPager is current.
    /// </summary>
    public interface PageIndicator : ViewPager.IOnPageChangeListener
    {
        void SetViewPager(ViewPager view);
        void SetCurrentItem(int item);
    }

    /// <summary>
    /// Draws one dot per page and fills the dot of the current page. With snap on it moves only
    /// when a page is selected, not while the pager scrolls.
    /// </summary>
    public class CirclePageIndicator : View, PageIndicator
    {
        ViewPager viewPager;
        bool snap;
        int currentPage;
        int scrollingPage;

        public CirclePageIndicator(Context context) : base(context) { }
        public CirclePageIndicator(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public void SetSnap(bool snap)
        {
            this.snap = snap;
            Invalidate();
        }

        public void SetViewPager(ViewPager view)
        {
            if (viewPager == view) return;
            viewPager = view;
            viewPager.AddOnPageChangeListener(this);
            currentPage = scrollingPage = viewPager.CurrentItem;
            Invalidate();
        }

        public void SetCurrentItem(int item)
        {
            viewPager.CurrentItem = item;
            currentPage = item;
            Invalidate();
        }

        public void OnPageScrollStateChanged(int state) { }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
            scrollingPage = position;
            if (!snap) currentPage = position;
            Invalidate();
        }

        public void OnPageSelected(int position)
        {
            currentPage = scrollingPage = position;
            Invalidate();
        }

        public override string Describe()
        {
            var count = viewPager?.Adapter?.Count ?? 0;
            var dots = new System.Text.StringBuilder();
            for (int i = 0; i < count; i++) dots.Append(i == currentPage ? '●' : '○');
            return base.Describe() + " " + dots;
        }
    }
}
