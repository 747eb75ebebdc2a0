/*
 * A Mapbox offline download observer that reports progress on the screen that started the
 * download. The constructor tries to cast the current activity to WelcomeActivity. If that cast
 * throws, it falls back to SettingsActivity and sets useSet, which chooses the views updated
 * later. Status changes drive those views, while errors and tile-limit events are only logged.
 */
using System;
using Mapbox.Offline;
using Android.Runtime;
using Plugin.CurrentActivity;

namespace cyteTia.Droid {
    public class MyOfflineRegionObserver : Java.Lang.Object, OfflineRegion.IOfflineRegionObserver {

        WelcomeActivity activity;
        SettingsActivity setActivity;
        bool useSet;

        public MyOfflineRegionObserver() {

            try {
                activity = (WelcomeActivity)CrossCurrentActivity.Current.Activity;
            } catch (Exception) {
                useSet = true;
                setActivity = (SettingsActivity)CrossCurrentActivity.Current.Activity;
            }

        }

        public void MapboxTileCountLimitExceeded(long count) {
            Console.WriteLine("Mapbox tile count limit exceeded: " + count);
        }

        public void OnError(OfflineRegionError error) {
            Console.WriteLine("Error: " + error);
        }

        public void OnStatusChanged(OfflineRegionStatus status) {
            // The percentage of completed resources, guarded against a required count of zero. 250
            // of 1000 gives 25.0, shown as "25" followed by the localized mapdownloaded text.
            double percentage = status.RequiredResourceCount > 0
            ? (100.0 * status.CompletedResourceCount / status.RequiredResourceCount) : 0;

            Console.WriteLine(percentage);
            // On completion the progress bar is hidden and a completion text shown, and the
            // welcome screen also shows its start button. While the count is still an estimate and
            // the download is not complete, only the console is updated.
            if (status.IsComplete) {
                // Download complete
                if (useSet) {
                    setActivity.ProgressMap.Visibility = Android.Views.ViewStates.Invisible;
                    setActivity.StatusLabelMap.Text = ContentHelper.GetString("downloadcomplete");
                } else {
                    activity.MainProgressBar.Visibility = Android.Views.ViewStates.Invisible;
                    activity.StatusLabel.Text = ContentHelper.GetString("downloadcomplete");
                    activity.StartButton.Visibility = Android.Views.ViewStates.Visible;
                }

                return;
            } else if (status.IsRequiredResourceCountPrecise) {
                // Switch to determinate state
                if (useSet) {
                    setActivity.ProgressMap.Visibility = Android.Views.ViewStates.Visible;
                    setActivity.ProgressMap.Progress = (int)percentage;
                    setActivity.StatusLabelMap.Text = ((int)percentage).ToString() + ContentHelper.GetString("mapdownloaded");
                } else {
                    activity.MainProgressBar.Visibility = Android.Views.ViewStates.Visible;
                    activity.MainProgressBar.Progress = (int)percentage;
                    activity.StatusLabel.Text = ((int)percentage).ToString() + ContentHelper.GetString("mapdownloaded");
                }

            }
        }
    }
}
