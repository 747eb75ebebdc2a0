using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace cyteTia.Droid {
    // Implement the ViewHolder pattern: each ViewHolder hold reference to the View for each data item
    // Disable warning about not-used member.
#pragma warning disable 414
    public class ImageViewHolder : RecyclerView.ViewHolder {
        public ImageView Image { get; private set; }
        public TextView Caption { get; private set; }
        public View Spacer { get; private set; }

        /// <summary>
        /// AdapterPosition is read at click time, so the listener gets the item's current index.
        /// During layout changes it can be NO_POSITION (-1).
        /// </summary>
        public ImageViewHolder(View itemView, Action<int> listener) : base(itemView) {
            // Locate and cache view references:
            Image = itemView.FindViewById<ImageView>(Resource.Id.imagePhoto);
            Caption = itemView.FindViewById<TextView>(Resource.Id.textCaption);
            Spacer = itemView.FindViewById<View>(Resource.Id.viewSpacer);

            itemView.Click += (sender, e) => listener(base.AdapterPosition);
        }
    }
#pragma warning restore 414
}
