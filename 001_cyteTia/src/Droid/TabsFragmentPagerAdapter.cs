/*
 * Serves a fixed set of fragments and their titles to a ViewPager.
 */
using Android.Support.V4.App;

namespace cyteTia.Droid
{
    /// <summary>
    /// Pages of the home screen: one fragment per tab, with its title.
    /// </summary>
    public class TabsFragmentPagerAdapter : FragmentPagerAdapter
    {
        readonly Fragment[] fragments;
        readonly Java.Lang.ICharSequence[] titles;

        public TabsFragmentPagerAdapter(FragmentManager fm, Fragment[] fragments, Java.Lang.ICharSequence[] titles) : base(fm)
        {
            // The two arrays are matched by index, so titles needs at least as many entries as
            // fragments.
            this.fragments = fragments;
            this.titles = titles;
        }

        public override int Count => fragments.Length;

        /// <summary>
        /// Returns the stored instance, not a new fragment, for each position.
        /// </summary>
        public override Fragment GetItem(int position) => fragments[position];

        public override Java.Lang.ICharSequence GetPageTitleFormatted(int position) => titles[position];
    }
}
