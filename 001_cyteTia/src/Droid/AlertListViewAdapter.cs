/*
 * Supplies the rows of the category filter list. Each row is a plain TextView showing a category
 * name. Its background colour comes from SparseArray's entry at the row's position. SparseArray is
 * a public field, so the owner can replace it, and the next GetView call uses the new marks.
 */
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace cyteTia.Droid
{
    /// <summary>
    /// Rows of the category filter dialog: each category's name, marked when SparseArray has its
    /// position checked.
    /// </summary>
    public class AlertListViewAdapter : BaseAdapter<Category>
    {
        readonly Activity context;
        readonly List<Category> items;
        public SparseBooleanArray SparseArray;

        public AlertListViewAdapter(Activity context, List<Category> items, SparseBooleanArray sparseArray)
        {
            this.context = context;
            this.items = items;
            SparseArray = sparseArray;
        }

        public override Category this[int position] => items[position];

        public override int Count => items.Count;

        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled row is reused only if it is a TextView, so every property set below must
            // be set on each call.
            var view = convertView as TextView ?? new TextView(context);
            view.Text = items[position].Name;
            // A null SparseArray, or a position with no entry, counts as unchecked.
            var color = SparseArray != null && SparseArray.Get(position) ? Resource.Color.colorListChecked : Resource.Color.colorListDefault;
            view.SetBackgroundColor(new Color(ContextCompat.GetColor(context, color)));
            return view;
        }
    }
}
