/*
 * A ViewPager whose swiping can be switched off: while touch is disabled it neither intercepts nor
 * handles touch events and returns false, so page swipes do nothing. EnableTouchEvents sets the
 * flag, which starts enabled.
 */
using Android.Content;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;

namespace cyteTia.Droid {

    public class CustomViewPager : ViewPager {
        private bool isTouchEnabled = true;
        public CustomViewPager(Context context) : base(context) { }

        public CustomViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public override bool OnTouchEvent(MotionEvent e) {
            return isTouchEnabled && base.OnTouchEvent(e);
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev) {
            return isTouchEnabled && base.OnInterceptTouchEvent(ev);
        }

        public void EnableTouchEvents(bool isTouchEnabled) {
            this.isTouchEnabled = isTouchEnabled;
        }
    }
}
