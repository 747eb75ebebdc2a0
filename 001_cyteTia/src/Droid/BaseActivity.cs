using Android.OS;
using Android.Support.V7.App;

namespace cyteTia.Droid
{
    /// <summary>
    /// Base of the app's screens: the content view is set from the layout each screen names.
    /// </summary>
    public abstract class BaseActivity : AppCompatActivity
    {
        protected abstract int LayoutResource { get; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(LayoutResource);
        }
    }
}
