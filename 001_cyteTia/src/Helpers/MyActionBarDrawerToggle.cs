using Android.App;
using Android.Support.V4.Widget;
using Android.Support.V7.App;

namespace cyteTia.Helpers
{
    /// <summary>
    /// Drawer toggle of the home screen, bound to its toolbar.
    /// </summary>
    public class MyActionBarDrawerToggle : ActionBarDrawerToggle
    {
        public MyActionBarDrawerToggle(Activity activity, DrawerLayout drawerLayout, Android.Support.V7.Widget.Toolbar toolbar, int openDrawerContentRestRes, int closeDrawerContentRes)
            : base(activity, drawerLayout, toolbar, openDrawerContentRestRes, closeDrawerContentRes)
        {
        }
    }
}
