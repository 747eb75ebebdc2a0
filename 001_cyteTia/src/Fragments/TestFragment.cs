/*
 * Builds one page of the tutorial pager in code: a full-size image chosen from four five-entry
 * drawable tables by screen orientation, Settings.Language and the page index mContent. The index
 * comes from the constructor or, after recreation, from the saved bundle, and OnSaveInstanceState
 * writes it back as a string. The page marked as last also gets a switch for Settings.OpenAppGuide
 * and a Done button along the bottom edge. The current activity must be a TutorialActivity,
 * because its orientation is read through a cast.
 */
using Android.Support.V4.App;
using Android.OS;
using Android.Views;
using Plugin.CurrentActivity;
using Square.Picasso;
using Android.Widget;
using Android.Graphics;
using cyteTia.Droid;
using Android.Support.V4.Content;
using Android.Content.PM;

namespace cyteTia.Fragments
{
    class TestFragment : Fragment
    {
        /// <summary>
        /// Each table holds one drawable per page, so mContent must be 0 to 4; for example,
        /// mContent 2 in portrait with language "de" picks Guide_App_Content_DE_3.
        /// </summary>
        public static int[] CONTENT_DE = new int[] { Resource.Drawable.Guide_App_Content_DE_1, Resource.Drawable.Guide_App_Content_DE_2, Resource.Drawable.Guide_App_Content_DE_3, Resource.Drawable.Guide_App_Content_DE_4, Resource.Drawable.Guide_App_Content_DE_5 };
        public static int[] CONTENT_LS_DE = new int[] { Resource.Drawable.Guide_App_Content_LS_DE_1, Resource.Drawable.Guide_App_Content_LS_DE_2, Resource.Drawable.Guide_App_Content_LS_DE_3, Resource.Drawable.Guide_App_Content_LS_DE_4, Resource.Drawable.Guide_App_Content_LS_DE_5 };
        public static int[] CONTENT_EN = new int[] { Resource.Drawable.Guide_App_Content_EN_1, Resource.Drawable.Guide_App_Content_EN_2, Resource.Drawable.Guide_App_Content_EN_3, Resource.Drawable.Guide_App_Content_EN_4, Resource.Drawable.Guide_App_Content_EN_5 };
        public static int[] CONTENT_LS_EN = new int[] { Resource.Drawable.Guide_App_Content_LS_EN_1, Resource.Drawable.Guide_App_Content_LS_EN_2, Resource.Drawable.Guide_App_Content_LS_EN_3, Resource.Drawable.Guide_App_Content_LS_EN_4, Resource.Drawable.Guide_App_Content_LS_EN_5 };

        /// <summary>
        /// Bundle key under which mContent is stored as a string, so it survives recreation of the
        /// fragment.
        /// </summary>
        private const string KEY_CONTENT = "TestFragment:Content";
        private int mContent;

        /// <summary>
        /// Only the two-argument constructor sets this; it decides whether the switch and Done
        /// button are added.
        /// </summary>
        private bool isLast = false;

        /// <summary>
        /// Used when the system recreates the fragment; mContent then comes from the saved bundle.
        /// </summary>
        public TestFragment()
        {
        }

        public TestFragment(int content, bool isLast)
        {
            this.mContent = content;
            this.isLast = isLast;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The restored value replaces the one from the constructor, parsed back from the
            // string that OnSaveInstanceState stored.
            if ((savedInstanceState != null) && (savedInstanceState.ContainsKey(KEY_CONTENT)))
            {
                mContent = int.Parse(savedInstanceState.GetString(KEY_CONTENT));
            }

            RelativeLayout layout = new RelativeLayout(Activity);
            layout.SetPadding(0, 0, 0, 0);
            layout.LayoutParameters = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.MatchParent, RelativeLayout.LayoutParams.MatchParent);
            layout.SetGravity(GravityFlags.FillVertical);

            ImageView image = new ImageView(Activity);
            image.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            // The bottom padding of 120 pixels keeps the image clear of the bottom edge, where the
            // last page puts its controls.
            image.SetPadding(10, 0, 10, 120);
            
            // Only "de" and "en" assign an id, so for any other language imageId stays 0.
            var imageId = 0;

            // A direct cast, so it throws InvalidCastException if the current activity is not a
            // TutorialActivity.
            TutorialActivity tutorialActivity = (TutorialActivity)Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity;
            var orientation = tutorialActivity.GetScreenOrientation();

            // Both landscape directions use the landscape tables; every other orientation uses the
            // portrait ones.
            if (orientation == ScreenOrientation.Landscape || orientation == ScreenOrientation.ReverseLandscape)
            {
                if(Droid.Settings.Language == "de")
                {
                    imageId = CONTENT_LS_DE[mContent];
                }

                if (Droid.Settings.Language == "en")
                {
                    imageId = CONTENT_LS_EN[mContent];
                }
            }
            else
            {
                if (Droid.Settings.Language == "de")
                {
                    imageId = CONTENT_DE[mContent];
                }

                if (Droid.Settings.Language == "en")
                {
                    imageId = CONTENT_EN[mContent];
                }
            }

            Picasso.With(Activity).Load(imageId).Into(image);

            layout.AddView(image);

            // Controls for the final page: a switch bound to Settings.OpenAppGuide and a Done
            // button, grouped in one LinearLayout.
            if (isLast)
            {
                Switch openAppGuide = new Switch(Activity);
                openAppGuide.Checked = Settings.OpenAppGuide;
                openAppGuide.Gravity = GravityFlags.Left;
                openAppGuide.TextSize = 16;
                openAppGuide.SetPadding(0, 0, 0, 5);
                openAppGuide.Text = ContentHelper.GetString("showappguide");
                openAppGuide.ThumbDrawable.SetColorFilter(ContentHelper.GetColor(Resource.Color.darkAccent), PorterDuff.Mode.SrcIn);
                // The setting is written at once on every toggle, not when Done is pressed.
                openAppGuide.CheckedChange += (sender, e) => {
                    Settings.OpenAppGuide = e.IsChecked;
                };

                Button button = new Button(Activity);
                button.Text = ContentHelper.GetString("Done");
                button.TextAlignment = TextAlignment.Center;
                button.TextSize = 15;
                button.Gravity = GravityFlags.Center;
                button.SetPadding(10, 10, 10, 5);
                button.SetTextColor(Color.White);
                button.SetBackgroundColor(new Color(ContextCompat.GetColor(Activity, Resource.Color.darkAccent)));

                // These parameters go on the LinearLayout that holds both controls, pinning that
                // group to the bottom of the RelativeLayout.
                RelativeLayout.LayoutParams buttonLayout = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                buttonLayout.SetMargins(0, 10, 0, 0);
                buttonLayout.AddRule(LayoutRules.AlignParentBottom);
                buttonLayout.AddRule(LayoutRules.CenterInParent);

                // Done closes the tutorial by acting like the back key on the host activity.
                button.Click += (sender, e) =>
                {
                    Activity.OnBackPressed();
                };

                LinearLayout verticalLayout = new LinearLayout(Activity);

                // In landscape the switch and button sit side by side, in portrait one above the
                // other.
                if (orientation == ScreenOrientation.Landscape || orientation == ScreenOrientation.ReverseLandscape)
                {
                    verticalLayout.Orientation = Orientation.Horizontal;
                }
                else
                {
                    verticalLayout.Orientation = Orientation.Vertical;
                }

                verticalLayout.LayoutParameters = buttonLayout;

                verticalLayout.AddView(openAppGuide);
                verticalLayout.AddView(button);

                layout.AddView(verticalLayout);
            }

            return layout;
        }

        /// <summary>
        /// Stores only mContent; isLast is not written to the bundle.
        /// </summary>
        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutString(KEY_CONTENT, mContent.ToString());
        }
    }
}
