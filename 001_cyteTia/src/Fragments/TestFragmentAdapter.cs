/*
 * Supplies the tutorial pages to a pager: five TestFragment pages by default, with the one at the
 * last CONTENT index flagged as last. SetCount can change the page count within 1 to 10 and
 * triggers a full rebuild.
 */
using System;
using System.Linq;
using Android.Support.V4.App;

namespace cyteTia.Fragments
{
    public class TestFragmentAdapter : FragmentPagerAdapter
    {
        int mCount;

        public static int[] CONTENT = new int[] { 0, 1, 2, 3, 4 };
        public int Position;

        public TestFragmentAdapter(FragmentManager fm) : base(fm)
        {
            // initial page count. Should be 5
            mCount = CONTENT.Count();
        }

        /// <summary>
        /// Returning PositionNone makes the pager treat every page as changed, so all of them are
        /// rebuilt after NotifyDataSetChanged.
        /// </summary>
        public override int GetItemPosition(Java.Lang.Object @object)
        {
            return PositionNone;
        }

        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            Position = position;
            // Only position 4 is last. The modulo wraps larger positions when the count exceeds 5;
            // for example, position 7 shows CONTENT[2].
            if (position == CONTENT.Count() - 1)
            {
                return new TestFragment(CONTENT[position % CONTENT.Count()], true);
            }
            else
            {
                return new TestFragment(CONTENT[position % CONTENT.Count()], false);
            }
        }

        public override int Count
        {
            get
            {
                return mCount;
            }
        }

        public void SetCount(int count)
        {
            System.Console.WriteLine("Setting count to " + count);
            // Counts outside 1 to 10 are ignored, leaving the count and pages as they were.
            if (count > 0 && count <= 10)
            {
                mCount = count;
                NotifyDataSetChanged();
            }
        }
    }
}
