using Android.App;
using Android.OS;
using Android.Widget;

namespace cyteTia.Droid
{
    [Activity(Label = "")]
    public class SettingsActivity : BaseActivity
    {
        public ProgressBar ProgressMap;
        public TextView StatusLabelMap;

        protected override int LayoutResource => Resource.Layout.activity_settings;
    }
}
