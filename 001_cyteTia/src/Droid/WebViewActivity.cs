using Android.App;
using Android.OS;
using Android.Views;
using Android.Webkit;

namespace cyteTia.Droid
{
    /// <summary>
    /// Shows a page (extras URL and Title): a bundled asset page or a web address. A PDF is not
    /// shown here but handed to FileHelper.OpenFile, which takes it in the form of a link of the
    /// PDF viewer and opens the downloaded file, or downloads it first.
    /// </summary>
    [Activity(Label = "", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class WebViewActivity : BaseActivity
    {
        const string PdfViewer = "https://docs.google.com/gview?embedded=true&url=";

        protected override int LayoutResource => Resource.Layout.activity_webview;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetSupportActionBar(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar));
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.Title = Intent.GetStringExtra("Title") ?? "";

            var url = Intent.GetStringExtra("URL");
            if (url.Contains(".pdf"))
            {
                FileHelper.OpenFile(PdfViewer + url);
                return;
            }
            var webView = FindViewById<WebView>(Resource.Id.webView);
            webView.Settings.JavaScriptEnabled = true;
            webView.LoadUrl(url);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home) OnBackPressed();
            return base.OnOptionsItemSelected(item);
        }
    }
}
