/*
 * Shows the activity_main layout under a toolbar whose up arrow acts like Back, with the action
 * bar title left blank.
 */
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
    public class ImprintActivity : BaseActivity
    {
        protected override int LayoutResource => Resource.Layout.activity_main;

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
            SetContentView(Resource.Layout.activity_main);

            SetupToolbar();
            layout = FindViewById<LinearLayout>(Resource.Id.layoutList);

            var title = Intent.GetStringExtra("Title") ?? "";

            // The title is set to empty whatever the Title extra holds.
            SupportActionBar.Title = "";
        }

        void SetupToolbar()
        {
            // The layout must contain a toolbar with id ActionBar. SupportActionBar is only
            // available after SetSupportActionBar has run.
            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.ActionBar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
        }

        /// <summary>
        /// The up arrow, which reports Android.Resource.Id.Home, goes through OnBackPressed, and
        /// then every item is still passed to the base handler.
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
    }
}
