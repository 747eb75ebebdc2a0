/*
 * Carries a drawer view, its slide offset and its new state to event handlers.
 */
using System;

using Android.Views;

namespace cyteTia.Helpers
{
    public class ActionBarDrawerEventArgs : EventArgs
    {
        public View DrawerView { get; set; }
        public float SlideOffset { get; set; }
        public int NewState { get; set; }
    }
}
