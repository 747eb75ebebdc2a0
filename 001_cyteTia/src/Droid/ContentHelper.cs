/*
 * Static factory helpers that build Android views in code for content screens: styled text views,
 * headlines, buttons, switches, spacers, progress bars and images loaded with Picasso. Colour
 * strings are read once from resources into static fields and parsed with Color.ParseColor
 * wherever a view is tinted. The Insert* methods take a parsed content component, strip HTML tags
 * from its text, decode entities, and append the new views to a LinearLayout supplied by the
 * caller, skipping empty values. Images and icons are loaded from files in the app's private
 * "imgDir" directory, named through FileHelper, rather than from the URLs. Several helpers use
 * CrossCurrentActivity's current activity instead of the passed context, so an activity must be
 * current when they run.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Android.Net;
using Android.Views;
using Java.IO;
using Android.Text;
using cyteTia.Core.Interface;
using Android.OS;
using RestSharp.Extensions;
using RestSharp.Extensions.MonoHttp;
using System;
using Square.Picasso;
using Acr.UserDialogs;
using Android.Util;
using Android;
using Android.Graphics.Drawables;
using Plugin.CurrentActivity;
using System.Collections.Generic;
using Android.Runtime;
using Grantland.Widget;
using cyteTia.Droid;
using System.Linq;
using Android.Views.Animations;

namespace cyteTia.Droid
{
    public class ContentHelper
    {
        /// <summary>
        /// These statics are resolved through the application context the first time the class is
        /// touched. They are later passed to Color.ParseColor, so each resource must hold text in a
        /// colour format that ParseColor accepts.
        /// </summary>
        public static string vb_black = Application.Context.GetString(Resource.Color.vb_black);
        public static string vb_white = Application.Context.GetString(Resource.Color.vb_white);
        public static string vb_red = Application.Context.GetString(Resource.Color.vb_red);
        public static string vb_orange = Application.Context.GetString(Resource.Color.vb_orange);
        public static string vb_grey_1 = Application.Context.GetString(Resource.Color.vb_grey_1);
        public static string vb_grey_2 = Application.Context.GetString(Resource.Color.vb_grey_2);
        public static string vb_grey_3 = Application.Context.GetString(Resource.Color.vb_grey_3);

        /// <summary>
        /// Reads the resource as a string and parses it. If the text is not a parseable colour,
        /// ParseColor throws instead of returning a fallback.
        /// </summary>
        public static Color GetColor(int id)
        {
            return new Color(Color.ParseColor(Application.Context.GetString(id)));
        }

        /// <summary>
        /// Padding is horizontal only, 20 px on each side by default. The image is not fetched from
        /// url. It is read from imgDir under the name FileHelper.GetImageFilename(url) + extension,
        /// so the file must already exist there. Resize(0, 80) lets Picasso derive the width from
        /// the aspect ratio, so a 400x200 file becomes 160x80. Loading is asynchronous: the
        /// returned view shows the placeholder until the image arrives.
        /// </summary>
        public static ImageView GetPicassoImage(Context context, string url, string extension, int? width = null, int? height = null, int? padding = null)
        {
            ContextWrapper cw;
            ImageView imgView = new ImageView(context);
            imgView.SetPadding(padding ?? 20, 0, padding ?? 20, 0);

            string imageFilename = FileHelper.GetImageFilename(url);
            cw = new ContextWrapper(context);

            // GetDir creates the private directory when it is missing, so this path is valid even
            // before any image has been stored.
            Java.IO.File f = new Java.IO.File(cw.GetDir("imgDir", FileCreationMode.Private), imageFilename + extension);
            Picasso.With(CrossCurrentActivity.Current.Activity).Load(f).Resize(width ?? 0, height ?? 80).Placeholder(Resource.Drawable.placeholder_loading).Into(imgView);
            return imgView;
        }

        public static string GetString(string text)
        {
            return L10n.Localize(text);
        }

        /// <summary>
        /// Width mode wins when both flags are true. A null flag counts as false because of the ==
        /// true test. In the two flag modes, Fit() waits for the ImageView to be measured and
        /// CenterCrop() fills its bounds, cropping any overflow, so the width and height arguments
        /// do not decide the size. Only the last branch scales the image to exactly width x height.
        /// </summary>
        public static void GetImage(ImageView imageView, Java.IO.File path, int width, int height, bool? coopByWidth = false, bool? coopByHeight = false)
        {
            if (coopByWidth == true)
            {
                DisplayMetrics displaymetrics = new DisplayMetrics();
                CrossCurrentActivity.Current.Activity.WindowManager.DefaultDisplay.GetMetrics(displaymetrics);
                width = displaymetrics.WidthPixels;

                Picasso.With(CrossCurrentActivity.Current.Activity).
                    Load(path).
                    Fit().
                    CenterCrop().
                    Placeholder(Resource.Drawable.placeholder_loading).
                    Into(imageView);
            }
            else if (coopByHeight == true)
            {
                DisplayMetrics displaymetrics = new DisplayMetrics();
                CrossCurrentActivity.Current.Activity.WindowManager.DefaultDisplay.GetMetrics(displaymetrics);
                height = displaymetrics.HeightPixels;

                Picasso.With(CrossCurrentActivity.Current.Activity).
                    Load(path).
                    Fit().
                    CenterCrop().
                    Placeholder(Resource.Drawable.placeholder_loading).
                    Into(imageView);
            }
            else
            {
                Picasso.With(CrossCurrentActivity.Current.Activity).
                Load(path).Resize(width, height).
                Placeholder(Resource.Drawable.placeholder_loading).
                Into(imageView);
            }
        }

		/// <summary>
		/// Text size is fixed at 15 dip, and the colour defaults to vb_black when none is given.
		/// </summary>
		public static TextView GetTextMulti(Context context, string text, Color? color = null)
		{
			TextView textView = new TextView(context);
            textView.SetTextColor(color ?? new Color(Color.ParseColor(vb_black)));
			textView.SetTextSize(ComplexUnitType.Dip, 15);
			textView.Text = text;
			return textView;
		}

        /// <summary>
        /// Same as GetTextMulti, except the size comes from textsize or falls back to
        /// GlobalSettings.FontSizeNormal, both in dip.
        /// </summary>
        public static TextView GetTextSingle(Context context, string text, Color? color = null, float? textsize = null)
		{
			TextView textView = new TextView(context);
            textView.SetTextColor(color ?? new Color(Color.ParseColor(vb_black)));
			textView.SetTextSize(ComplexUnitType.Dip, textsize ?? GlobalSettings.FontSizeNormal);
			textView.Text = text;
			return textView;
		}

		/// <summary>
		/// The switch starts unchecked. The TextSize setter uses scaled sp units, unlike the dip
		/// sizes above. SrcIn recolours the thumb to vb_red and keeps its alpha shape.
		/// </summary>
		public static Switch GetSwitch(Context context, string text)
		{
			Android.Widget.Switch spButton = new Switch(context);
			spButton.Checked = false;
			spButton.Gravity = GravityFlags.Left;
			spButton.TextSize = GlobalSettings.FontSizeNormal;
            spButton.Text = text;
            spButton.ThumbDrawable.SetColorFilter(GetColor(Resource.Color.vb_red), PorterDuff.Mode.SrcIn);
			return spButton;
		}

        /// <summary>
        /// A horizontal-style bar is set to indeterminate. Both drawables are tinted red, so it
        /// stays red even if a caller switches it to determinate. Passing Gone or Invisible lets
        /// the bar be added hidden and shown later.
        /// </summary>
        public static ProgressBar GetProgressBar(Context context, ViewStates? vs = null)
        {
            var progressBar = new ProgressBar(context, null, Android.Resource.Attribute.ProgressBarStyleHorizontal);
            progressBar.Indeterminate = true;
            progressBar.ProgressDrawable.SetColorFilter(GetColor(Resource.Color.vb_red), Android.Graphics.PorterDuff.Mode.SrcIn);
            progressBar.IndeterminateDrawable.SetColorFilter(GetColor(Resource.Color.vb_red), Android.Graphics.PorterDuff.Mode.SrcIn);
            progressBar.Visibility = vs ?? ViewStates.Visible;
            return progressBar;
        }

        public static ImageView GetIcon(Context context, int drawable, int? width = null, int? height = null)
		{
			ImageView imgView = new ImageView(context);
			imgView.SetPadding(5, 5, 5, 5);
			// These are LinearLayout.LayoutParams, so the icon is meant to be added to a
			// LinearLayout. It defaults to 100x100 px.
			var layoutParams = new LinearLayout.LayoutParams(width ?? 100, height ?? 100);
			layoutParams.SetMargins(0, 0, 0, 0);
			imgView.LayoutParameters = layoutParams;
			imgView.SetImageResource(drawable);

			return imgView;
		}

		public static Android.Widget.Button GetButton(Context context, string text, int? width = null)
		{
			Android.Widget.Button button = new Android.Widget.Button(context);
			// Width is MatchParent unless given, and the height is a fixed 100 px. The solid red
			// background replaces the default button background.
			button.LayoutParameters = new LinearLayout.LayoutParams(width ?? ViewGroup.LayoutParams.MatchParent, 100);
			button.SetAllCaps(false);
			button.TextSize = GlobalSettings.FontSizeNormal;
			button.TextAlignment = TextAlignment.Center;
			button.SetPadding(0, 16, 0, 16);
            button.SetBackgroundColor(new Color(Color.ParseColor(vb_red)));
			button.SetTextColor(new Color(Color.ParseColor(vb_white)));
			button.Text = text;
			return button;
		}

        public static Space GetSpacer(Context context, int? height = null)
        {
            Space spacer = new Space(context);
            // The default minimum height is 40. InsertList and InsertDocuments use this default to
            // separate blocks.
            spacer.SetMinimumHeight(height ?? 40);
            spacer.SetBackgroundColor(Color.Transparent);
            return spacer;
        }

        /// <summary>
        /// The three headline levels differ only in style: level 1 is 20 sp black, level 2 is 14 sp
        /// bold black with padding above, and level 3 is 15 sp all caps in vb_grey_1 by default.
        /// </summary>
        public static AutofitTextView GetHeadline1(Context context, string text, Color? color = null)
        {
            AutofitTextView headline = new AutofitTextView(context);
            headline.SetPadding(0, 20, 0, 20);
            headline.SetTextColor(color ?? new Color(Color.ParseColor(vb_black)));
            headline.Text = text;
            headline.TextSize = 20;
            return headline;
        }

        public static AutofitTextView GetHeadline2(Context context, string text, Color? color = null)
		{
            AutofitTextView headline = new AutofitTextView(context);
            headline.SetTextColor(color ?? new Color(Color.ParseColor(vb_black)));
			headline.SetPadding(0, 30, 15, 0);
			headline.TextSize = 14;
			headline.SetTypeface(headline.Typeface, Android.Graphics.TypefaceStyle.Bold);
			headline.Text = text;
            return headline;
		}

        public static AutofitTextView GetHeadline3(Context context, string text, Color? color = null)
        {
			AutofitTextView headline = new AutofitTextView(context);
			headline.SetPadding(0, 20, 10, 20);
			headline.SetAllCaps(true);
            headline.SetTextColor(color ?? new Color(Color.ParseColor(vb_grey_1)));
			headline.TextSize = 15;
			headline.Text = text;
            return headline;
        }

        /// <summary>
        /// Adds nothing when the headline is null or empty, so callers can call it for every
        /// component. Tags are stripped before entities are decoded. Otherwise escaped text such as
        /// "&amp;lt;b&amp;gt;" would become "&lt;b&gt;" and then be removed as a tag. For example,
        /// "&lt;p&gt;Caf&amp;eacute;&lt;/p&gt;" becomes "Caf&amp;eacute;" and then "Café".
        /// </summary>
        public static void InsertHeadline(Context context, Component comp, LinearLayout layout)
        {
            if (!string.IsNullOrEmpty(comp.Attributes.Headline))
            {
                AutofitTextView headline = new AutofitTextView(context);
                headline.SetPadding(0, 20, 10, 20);
                headline.SetTextColor(new Color(Color.ParseColor(vb_black)));
                headline.TextSize = 14;
                headline.SetTypeface(headline.Typeface, TypefaceStyle.Bold);
                headline.Text = HttpUtility.HtmlDecode(HTMLRemoval.StripTagsRegex(comp.Attributes.Headline));
                layout.AddView(headline);
            }
        }

        /// <summary>
        /// Follows the same empty check and strip-then-decode order as InsertHeadline, but without
        /// bold or a set size.
        /// </summary>
        public static void InsertText(Context context, Component comp, LinearLayout layout)
        {
            if (!string.IsNullOrEmpty(comp.Attributes.Text))
            {
                AutofitTextView headline = new AutofitTextView(context);
                headline.SetPadding(0, 20, 10, 20);
                headline.SetTextColor(new Color(Color.ParseColor(vb_black)));
                headline.Text = HttpUtility.HtmlDecode(HTMLRemoval.StripTagsRegex(comp.Attributes.Text));
                layout.AddView(headline);
            }
        }

        /// <summary>
        /// Gathers usable icons from every "icon" component of the node, in order, and shows them
        /// all in one horizontal row. A null node adds nothing. A node without icons still adds the
        /// empty padded row.
        /// </summary>
        public static void InsertIcons(Context context, ContentNode comp, LinearLayout layout)
        {
            List<Icon> ListIcons = new List<Icon>();
            LinearLayout layoutIcons = new LinearLayout(context);
            layoutIcons.Orientation = Orientation.Horizontal;
            layoutIcons.SetPadding(0, 40, 0, 60);


            if (comp!=null)
            {
                foreach (var component in comp.Components)
                {

                    if (component.Type == "icon")
                    {

                        foreach (Icon icon in component.Attributes.Icons)
                        {

                            string img = icon.Icon128;
                            // Only icons with an Icon128 value are kept, because that value names
                            // the file that is loaded below.
                            if (!string.IsNullOrEmpty(img))
                            {
                                ListIcons.Add(icon);
                            }
                        }

                    }
                }

                foreach (var item in ListIcons)
                {
                    ImageView imgIcon = new ImageView(context);
                    imgIcon.SetPadding(0, 0, 10, 0);
                    ContextWrapper cw;
                    cw = new ContextWrapper(CrossCurrentActivity.Current.Activity);
                    string filename = FileHelper.GetIconFilename(item.Icon128);
                    // The icon file is read from imgDir under the name FileHelper.GetIconFilename
                    // produces, and HeightTransformation(100) scales it to that height.
                    Java.IO.File f = new Java.IO.File(cw.GetDir("imgDir", FileCreationMode.Private), filename);
                    Picasso.With(CrossCurrentActivity.Current.Activity).Load(f).Transform(new HeightTransformation(100)).Into(imgIcon);
                    // The foreach variable is new on each pass, so each icon's handler shows its
                    // own description. Only the language "de" picks the German text; any other
                    // setting shows DescriptionEn.
                    imgIcon.Click += (sender, e) =>
                    {
                        if (Settings.Language == "de")
                        {
                            UserDialogs.Instance.Alert(item.Description, null, "Ok");
                        }
                        else
                        {
                            UserDialogs.Instance.Alert(item.DescriptionEn, null, "Ok");
                        }
                    };
                    layoutIcons.AddView(imgIcon);
                }

                layout.AddView(layoutIcons);
            }
        }

        /// <summary>
        /// Each non-empty value becomes a row made of a 25x25 dot and the decoded text. One spacer
        /// follows the list whenever the list has entries, even if every value was empty.
        /// </summary>
        public static void InsertList(Context context, Component comp, LinearLayout layout)
        {
            if (comp.Attributes.AList.Count() > 0)
            {
                foreach (var item in comp.Attributes.AList)
                {
                    if (!string.IsNullOrEmpty(item.Value))
                    {
                        LinearLayout line = new LinearLayout(context);
                        line.Orientation = Orientation.Horizontal;
                        line.SetGravity(GravityFlags.Start);
                        line.SetPadding(0, 10, 10, 10);
                        ImageView lineDot = new ImageView(context);
                        lineDot.SetPadding(5, 5, 5, 5);
                        var layoutParams = new LinearLayout.LayoutParams(25, 25);
                        // The 20 px top margin moves the dot down so that it sits beside the text
                        // rather than at the top edge of the row.
                        layoutParams.SetMargins(0, 20, 0, 0);
                        lineDot.LayoutParameters = layoutParams;
                        lineDot.SetImageResource(Resource.Drawable.dot);
                        line.AddView(lineDot);
                        AutofitTextView headline = new AutofitTextView(context);
                        headline.SetPadding(20, 0, 20, 0);
                        headline.Text = HttpUtility.HtmlDecode(HTMLRemoval.StripTagsRegex(item.Value));
                        line.AddView(headline);
                        layout.AddView(line);
                    }
                }
                layout.AddView(GetSpacer(context));
            }
        }

        /// <summary>
        /// Each document becomes a row with a spacer, a 100x100 document icon and a button labelled
        /// with the localized "pdf" string. The outer containers are built on the current activity,
        /// while the inner views use the passed context.
        /// </summary>
        public static void InsertDocuments(Context context, Component comp, LinearLayout layout)
        {
            if (comp.Attributes.Documents != null && comp.Attributes.Documents.Count > 0)
            {
                // The second null and count check repeats the first on the copied list.
                var doc_list = comp.Attributes.Documents.ToList();
                if (doc_list != null && doc_list.Count > 0)
                {
                    LinearLayout layoutDocs = new LinearLayout(CrossCurrentActivity.Current.Activity);
                    layoutDocs.Orientation = Orientation.Vertical;
                    layoutDocs.SetGravity(GravityFlags.Start);
                    layoutDocs.DividerPadding = 20;
                    layoutDocs.SetPadding(0, 20, 0, 20);
                    foreach (var doc_item in doc_list)
                    {
                        LinearLayout doc = new LinearLayout(CrossCurrentActivity.Current.Activity);
                        doc.Orientation = Orientation.Horizontal;
                        doc.SetGravity(GravityFlags.Start);
                        doc.SetPadding(0, 0, 0, 0);

                        doc.AddView(GetSpacer(context));

                        ImageView lineDot = new ImageView(context);
                        lineDot.SetPadding(5, 5, 5, 5);
                        var layoutParams = new LinearLayout.LayoutParams(100, 100);
                        layoutParams.SetMargins(0, 0, 0, 0);
                        lineDot.LayoutParameters = layoutParams;
                        lineDot.SetImageResource(Resource.Drawable.doc);
                        doc.AddView(lineDot);
                        var open_doc_button = GetButton(context, GetString("pdf"));
                        open_doc_button.TextSize = GlobalSettings.FontSizeSmall;
                        open_doc_button.TextAlignment = TextAlignment.TextStart;
                        doc.AddView(open_doc_button);
                        // doc_item is captured per iteration. The button opens WebViewActivity on
                        // GlobalSettings.MindTagsUrl followed by the document's Url, so Url is
                        // treated as a path relative to that base. The title extra is a single
                        // space.
                        open_doc_button.Click += (sender, e) =>
                        {
                            Intent intent = new Intent(context, typeof(WebViewActivity));
                            intent.PutExtra("URL", GlobalSettings.MindTagsUrl + doc_item.Url);
                            intent.PutExtra("Title", " ");
                            context.StartActivity(intent);
                        };
                        layoutDocs.AddView(doc);
                    }

                    layout.AddView(layoutDocs);
                }
            }
        }
    }
}
