/*
 * Binds a list of Pois to card views in a RecyclerView, one card per entry in pois. For each card
 * it picks an image URL from the entry's content components and loads a matching PNG from the
 * app's private "imgDir" folder through Picasso. The card's caption is the title of the first
 * content node. Each view holder reports taps back through OnClick, which raises ItemClick with
 * the card position so the owner can react.
 */
using System;

using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.Content;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Android.Graphics;
using Square.Picasso;
using Plugin.CurrentActivity;
using cyteTia.Droid;

namespace cyteTia.Fragments
{
    public class DiscoverAlbumAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Held by reference, so the caller and the adapter share one list; ItemCount and
        /// OnBindViewHolder both read it directly.
        /// </summary>
        public List<Pois> pois;

        public event EventHandler<int> ItemClick;

        public DiscoverAlbumAdapter(List<Pois> pois)
        {
            this.pois = pois;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).
                   Inflate(Resource.Layout.discover_card, parent, false);

            // The holder gets OnClick so taps on this view are routed to the ItemClick event with
            // the bound position.
            var vh = new ImageViewHolder(itemView, OnClick);
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            string imageUrl = "";
            ImageViewHolder vh = holder as ImageViewHolder;
            // The loops scan every component and overwrite imageUrl each time, so the first image
            // of the last "images" component with a non-empty list wins, not the first one found.
            foreach (ContentNodes c in pois[position].ContentNodes)
            {
                foreach (Component com in c.ContentNode.Components)
                {
                    if (com.Type == "images")
                    {
                        if (com.Attributes.Images.Count() > 0)
                        {
                            if (com.Attributes.Images != null)
                            {
                                imageUrl = com.Attributes.Images.First().Url;
                            }
                        }

                    }
                }
            }
            // Without an image URL no load runs and the card's image is cleared, so a recycled
            // view does not keep the previous card's picture.
            if (!string.IsNullOrEmpty(imageUrl))
            {
                ContextWrapper cw = new ContextWrapper(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity);
                // The picture is read from a local file whose name comes from the URL plus ".png",
                // not fetched from the URL itself; Picasso shows the placeholder until it loads.
                string fileName = FileHelper.GetImageFilename(imageUrl);
                Java.IO.File directory = cw.GetDir("imgDir", FileCreationMode.Private);
                Java.IO.File file = new Java.IO.File(directory, fileName + ".png");
                Picasso.With(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity).Load(file).Placeholder(Resource.Drawable.Placeholder).Into(vh.Image);
            }
            else
            {
                vh.Image.SetImageDrawable(null);
            }
            // Uses the first content node's title; this line assumes pois[position] has at least
            // one content node.
            vh.Caption.Text = pois[position].ContentNodes.FirstOrDefault().ContentNode.Title;

        }

        public override int ItemCount
        {
            get { return pois.Count; }
        }

        /// <summary>
        /// Safe to call with no subscribers; the event is raised only when a handler is attached.
        /// </summary>
        void OnClick(int position)
        {
            if (ItemClick != null)
                ItemClick(this, position);
        }
    }
}
