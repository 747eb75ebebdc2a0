/*
 * A list adapter that shows the legs of one trip as rows, each with a coloured flag or walk icon
 * and several lines of times, stations and direction. The leg list and its count are read once in
 * the constructor, so later changes to the trip show only in a new adapter. GetView looks up the
 * leg by position on every call and rebuilds the row's contents from scratch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Plugin.CurrentActivity;
using Realms;

namespace cyteTia.Droid {
    public class TripAdapter : BaseAdapter {
        LegList legList;
        Activity activity;
        Realm realm;
        string tripId;
        int count;

        public TripAdapter(Activity activity, Trip trip) {
            this.activity = activity;
            legList = trip.LegList;
            count = legList.Leg.Count();
        }

        public override int Count {
            get { return count; }
        }

        public override Java.Lang.Object GetItem(int position) {
            // No item objects are given out: callers get null and must work from the position,
            // which GetItemId returns unchanged.
            return null;
        }

        public override long GetItemId(int position) {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent) {
            // A recycled row is reused when one is passed in; otherwise TripRow is inflated
            // without attaching it to the parent.
            View view = convertView ?? activity.LayoutInflater.Inflate(
                    Resource.Layout.TripRow,
                    parent,
                    false);
            view.SetPadding(10, 10, 10, 10);
            view.Enabled = false;
            var content = view.FindViewById<LinearLayout>(Resource.Id.rowLayout);
            // A recycled row is emptied before this leg's icon and text go in.
            content.RemoveAllViews();

            var text = ContentHelper.GetTextMulti(CrossCurrentActivity.Current.Activity, "");
            text.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) { Weight = 1 };
            text.SetPadding(20, 0, 80, 0);

            // The icon starts as flag_right and keeps it for journey categories not matched below.
            // Leg types other than JNY and WALK also keep it, and their text stays empty.
            var icon = ContentHelper.GetIcon(CrossCurrentActivity.Current.Activity, Resource.Drawable.flag_right, width: 80, height: 80);

            content.AddView(icon);
            content.AddView(text);



            // Journey legs pick their flag from the first letter of Category. The checks don't
            // exclude each other, so a later match overrides an earlier one: "MB" first gets the
            // blue flag for M, then the wine one. An empty Category makes Substring throw.
            if (legList.Leg[position].Type == "JNY") {

                if (legList.Leg[position].Category.Substring(0, 1) == "U") {
                    icon.SetImageResource(Resource.Drawable.flag_right);
                }

                if (legList.Leg[position].Category.Substring(0, 1) == "T" || legList.Leg[position].Category.Substring(0, 1) == "M") {
                    icon.SetImageResource(Resource.Drawable.flag_right_blue);
                }

                if (legList.Leg[position].Category.Substring(0, 1) == "B" || legList.Leg[position].Category == "MB") {
                    icon.SetImageResource(Resource.Drawable.flag_right_wine);
                }

                if (legList.Leg[position].Category.Substring(0, 1) == "S") {
                    icon.SetImageResource(Resource.Drawable.flag_right_green);
                }

                if (legList.Leg[position].Category.Substring(0, 1) == "R") {
                    icon.SetImageResource(Resource.Drawable.flag_right_grey);
                }

                if (legList.Leg[position].Category.Substring(0, 1) == "F") {
                    icon.SetImageResource(Resource.Drawable.flag_right_brown);
                }

                string fromStation = legList.Leg[position].Origin.Name;
                // Times keep their first 5 characters, so "14:05:00" becomes "14:05"; a shorter
                // string makes Substring throw.
                string fromTime = legList.Leg[position].Origin.Time.Substring(0, 5);
                string termStation = legList.Leg[position].Destination.Name;
                string termTime = legList.Leg[position].Destination.Time.Substring(0, 5);
                string transMode = legList.Leg[position].Name;
                string towards = legList.Leg[position].Direction;

                // Adds a space after "Tram" and strips leading spaces, so "Tram12" becomes "Tram
                // 12".
                transMode = transMode.Replace("Tram", "Tram ");

                while (transMode.StartsWith(" ", StringComparison.OrdinalIgnoreCase))
                    transMode = transMode.Remove(0, 1);

                // The lines are the departure time with the localized "from" label, the origin,
                // the line and its direction, the destination, and the arrival time with the "to"
                // label.
                text.Text = fromTime + " " + ContentHelper.GetString("from") + " \n" + fromStation +
                    "\n" + transMode + " " + ContentHelper.GetString("towards") + " " + towards + "\n" + termStation +
                    "\n" + termTime + " " + ContentHelper.GetString("to") + " \n";
            } else if (legList.Leg[position].Type == "WALK") {
                // Walking legs use the walk icon and the same text without the line and direction.
                icon.SetImageResource(Resource.Drawable.walk);
                string fromStation = legList.Leg[position].Origin.Name;
                string fromTime = legList.Leg[position].Origin.Time.Substring(0, 5);
                string termStation = legList.Leg[position].Destination.Name;
                string termTime = legList.Leg[position].Destination.Time.Substring(0, 5);

                text.Text = fromTime + " " + ContentHelper.GetString("from") + " \n" + fromStation +
                    "\n" + termStation + "\n" + termTime + " " + ContentHelper.GetString("to") + " \n";
            }

            return view;
        }
    }

}
