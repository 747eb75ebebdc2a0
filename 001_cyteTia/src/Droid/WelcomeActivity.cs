using Android.App;
using Android.OS;
using Android.Widget;

namespace cyteTia.Droid
{
    [Activity(Label = "cyteTia")]
    public class WelcomeActivity : BaseActivity
    {
        public ProgressBar MainProgressBar;
        public TextView StatusLabel;
        public Button StartButton;

        protected override int LayoutResource => Resource.Layout.activity_welcome;
    }
}
