/*
 * Builds the accessibility screen for one content node. The node is looked up by the UUID extra in
 * the store of the app's language. Its title, then each component's disability lists and its
 * headline, text or list content, are added in order to one vertical layout. An icon node named by
 * the IconUUID extra is looked up the same way, and its icons go last.
 */
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace cyteTia.Droid
{
    /// <summary>
    /// The accessibility information of a place (extras Title, UUID and IconUUID): for whom it is
    /// accessible, then the node's headlines, texts, lists and its accessibility icons.
    /// </summary>
    [Activity(Label = "", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class AccessibilityActivity : BaseActivity
    {
        protected override int LayoutResource => Resource.Layout.activity_main;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetSupportActionBar(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.ActionBar));
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            // A missing Title extra gives an empty title rather than null.
            SupportActionBar.Title = Intent.GetStringExtra("Title") ?? "";

            var layout = FindViewById<LinearLayout>(Resource.Id.layoutList);
            var realm = Manager.GetRealm(Settings.Language);
            var node = realm.All<ContentNode>().FirstOrDefault(d => d.Uuid == Intent.GetStringExtra("UUID"));
            // When no node has this UUID, nothing is added and the screen shows only its toolbar.
            if (node == null) return;

            layout.AddView(ContentHelper.GetHeadline1(this, node.Title));
            foreach (var component in node.Components)
            {
                AddDisabilities(layout, "accessiblefor", component.RegularDisabilities);
                AddDisabilities(layout, "partiallyaccessiblefor ", component.NegatedDisabilities);
                // A component without attributes still gets its disability headings, because those
                // come first; only its typed content is skipped.
                if (component.Attributes == null) continue;
                if (component.Type == "headline") ContentHelper.InsertHeadline(this, component, layout);
                if (component.Type == "text") ContentHelper.InsertText(this, component, layout);
                if (component.Type == "list") ContentHelper.InsertList(this, component, layout);
            }

            var iconUuid = Intent.GetStringExtra("IconUUID");
            if (iconUuid != null)
            {
                // The lookup result is passed on as it is, which is null when no node has the icon
                // UUID.
                ContentHelper.InsertIcons(this, realm.All<ContentNode>().FirstOrDefault(d => d.Uuid == iconUuid), layout);
            }
        }

        /// <summary>
        /// Adds a second-level heading for the label, then one line per disability with the
        /// localized text of its ParamMapping key. An empty list adds nothing, not even the
        /// heading.
        /// </summary>
        void AddDisabilities(LinearLayout layout, string label, System.Collections.Generic.IList<Disability> disabilities)
        {
            if (disabilities.Count == 0) return;
            layout.AddView(ContentHelper.GetHeadline2(this, ContentHelper.GetString(label)));
            foreach (var disability in disabilities)
            {
                layout.AddView(ContentHelper.GetTextSingle(this, ContentHelper.GetString(disability.ParamMapping)));
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The toolbar's up arrow behaves like the back button.
            if (item.ItemId == Android.Resource.Id.Home) OnBackPressed();
            return base.OnOptionsItemSelected(item);
        }
    }
}
