using System.Globalization;
using System.Threading;
using cyteTia.Droid.Helpers;

namespace cyteTia.Droid
{
    /// <summary>
    /// The app's texts in the chosen language (AppResources, English with a German variant).
    /// </summary>
    public static class L10n
    {
        public static void SetLocale(CultureInfo culture)
        {
            Thread.CurrentThread.CurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            AppResources.Culture = culture;
        }

        /// <summary>
        /// The text under the key in the current language; the key itself when there is none.
        /// </summary>
        public static string Localize(string key)
        {
            return AppResources.ResourceManager.GetString(key, AppResources.Culture) ?? key;
        }
    }
}
