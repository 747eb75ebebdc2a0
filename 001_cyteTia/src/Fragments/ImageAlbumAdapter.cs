using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Com.Mapbox.Mapboxsdk.Annotations;
using Square.Picasso;
using Plugin.CurrentActivity;
using cyteTia.Droid;

namespace cyteTia.Fragments
{
    /// <summary>
    /// Binds routes to card views: the image is read from the app's private "imgDir" folder and the
    /// name becomes a two-part caption.
    /// </summary>
    public class ImageAlbumAdapter : RecyclerView.Adapter
    {
        public List<Route> routes;

        public event EventHandler<int> ItemClick;

        public ImageAlbumAdapter(List<Route> routes)
        {
            this.routes = routes;
        }

        // Create new views (invoked by the layout manager)
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            //Setup your layout here
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.HomeScreenCardView, parent, false);
            ImageViewHolder vh = new ImageViewHolder(itemView, OnClick);
            return vh;
        }

        // Replace the contents of a view (invoked by the layout manager)
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Get element from your dataset at this position and replace the contents of the view with that element
            ImageViewHolder myHolder = holder as ImageViewHolder;

            // Routes without an image get no picture and no colour strip, so a recycled holder
            // does not keep what it showed before.
            if (this.routes[position].Image != null)
            {
                ContextWrapper cw = new ContextWrapper(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity);
                var imgName = FileHelper.GetImageFilename(this.routes[position].Image.Url);
                // Images are looked up as "<name>.png" in the private directory, named from the
                // image URL, so the download step must have saved them under the same name.
                Java.IO.File imageFile = new Java.IO.File(cw.GetDir("imgDir", FileCreationMode.Private), imgName + ".png");

                // Color is stored without the leading "#"; ParseColor throws if the result is not
                // a valid colour such as "#FF8800".
                myHolder.Spacer.SetBackgroundColor(Color.ParseColor("#" + this.routes[position].Color));

                Picasso
                .With(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity)
                .Load(imageFile)
                .Transform(new HeightTransformation(400))
                .Into(myHolder.Image);
            }            
            else
            {
                myHolder.Image.SetImageDrawable(null);
                myHolder.Spacer.SetBackgroundColor(Color.Transparent);
            }

            var text = this.routes[position].Name;

            myHolder.Caption.SetMaxLines(10);
            // A name like "Mitte – Around the centre" becomes "MITTE" on one line and "Around the
            // centre" on the next. Index 0 is not matched, so a name starting with the separator
            // is not upper-cased.
            var separatorIndex = text.IndexOf(" – ");
            if (separatorIndex > 0)
            {
                // Only the prefix before the separator is upper-cased.
                text = text.Substring(0, separatorIndex).ToUpper() + text.Substring(separatorIndex);
            }
            text = text.Replace(" – ", "\n");
            myHolder.Caption.Text = text;
        }

        public override int ItemCount
        {
            get { return this.routes.Count; }
        }

        private void OnClick(int position)
        {
            if (ItemClick != null)
                ItemClick(this, position);
        }
    }
}
