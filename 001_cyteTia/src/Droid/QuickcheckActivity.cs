/*
 * Shows the activity_quickcheck layout under a toolbar whose up arrow acts like Back, with a blank
 * title. It also forces garbage collection on low memory and on destroy.
 */
using System;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Content.PM;
using Android.Webkit;
using Android.Content;
using RestSharp;
using Android.Support.V7.Widget;
using Microsoft.AppCenter.Analytics;

namespace cyteTia.Droid
{
    [Activity(Label = "", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class QuickcheckActivity : BaseActivity
    {
        protected override int LayoutResource => Resource.Layout.activity_quickcheck;

        private Android.Support.V7.Widget.Toolbar toolbar;
        LinearLayout layout;

        /// <summary>
        /// Back finishes the activity and then runs the default handling.
        /// </summary>
        public override void OnBackPressed()
        {
            this.Finish();
            base.OnBackPressed();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.activity_quickcheck);

            SetupToolbar();
            layout = FindViewById<LinearLayout>(Resource.Id.layoutList);

            var title = Intent.GetStringExtra("Title") ?? "";

            // The title is set to empty whatever the Title extra holds.
            SupportActionBar.Title = "";
        }

        void SetupToolbar()
        {
            // Requires a toolbar with id ActionBar in activity_quickcheck. SetSupportActionBar
            // must run before SupportActionBar is used.
            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.ActionBar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
        }

        /// <summary>
        /// The up arrow, which reports Android.Resource.Id.Home, triggers OnBackPressed, and every
        /// item is still passed to the base handler.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    this.OnBackPressed();
                    break;
                default:
                    break;
            }

            return base.OnOptionsItemSelected(item);
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();
            GC.Collect();
        }
        /// <summary>
        /// After the base teardown, this releases the managed peers of the layout and of the
        /// activity, then forces a collection of generation 0 followed by one of all generations.
        /// layout is set in OnCreate, which must have run before this.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            layout.Dispose();
            base.Dispose();

            GC.Collect(0);
            GC.Collect(GC.MaxGeneration);
        }
    }
}
