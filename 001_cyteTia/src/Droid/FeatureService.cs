using Android.Content;
using Plugin.CurrentActivity;

namespace cyteTia.Droid
{
    /// <summary>
    /// Device features the detail screen hands over to the system.
    /// </summary>
    public static class FeatureService
    {
        /// <summary>
        /// Starts a phone call to the number.
        /// </summary>
        public static void Call(string number)
        {
            var intent = new Intent(Intent.ActionCall, Android.Net.Uri.Parse("tel:" + number));
            CrossCurrentActivity.Current.Activity.StartActivity(intent);
        }
    }
}
