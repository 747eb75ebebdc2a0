/*
 * Drives the map tab through the AppRun host and checks its text output, and also calls two static
 * helpers directly. Each scripted test starts from a data directory where the project is already
 * downloaded and sends steps such as taps, menu choices and marker clicks. AppRun.After narrows
 * the output to the part from a given step on. The leading back leaves the tutorial that a start
 * with a stored project opens first.
 */
using Xunit;

namespace Tests
{
    /// <summary>The map tab: markers, layers and the bottom sheet, through the host.</summary>
    public class MapTests : IClassFixture<AppRun>
    {
        readonly AppRun app;
        public MapTests(AppRun app) { this.app = app; }

        [Fact]
        public void MarkerOpensTheSheetAndTheSheetOpensTheDetail()
        {
            // marker 6 opens the bottom sheet, and tapping the sheet moves to the detail screen of
            // that same place.
            var output = app.Run(app.Downloaded(), "back", "marker 6", "tap sheet");
            Assert.Contains("AutofitTextView #dragLabelTitle \"Museum Island\"", AppRun.After(output, "marker 6"));
            var detail = AppRun.After(output, "tap sheet");
            Assert.Contains("== DetailActivity", detail);
            Assert.Contains("AutofitTextView \"Museum Island\"", detail);
        }

        [Fact]
        public void ShowOnMapFromAPlaceEndsOnTheMapTabWithItsSheet()
        {
            var output = AppRun.After(app.Run(app.Downloaded(), "back", "menu nav_discover", "item recyclerView 3", "tap Show on map"), "tap Show on map");
            Assert.Contains("TabLayout #sliding_tabs selected 0", output);
            // The host prints the camera as latitude,longitude, the reverse order of
            // Position.FromCoordinates.
            Assert.Contains("camera 52.5212,13.3967 zoom 17", output);
            Assert.Contains("AutofitTextView #dragLabelTitle \"Museum Island\"", output);
        }

        [Fact]
        public void ToiletAndLiftLayersAddTheirMarkersWithBrokenLiftsMarked()
        {
            // fab2 adds the toilet markers and fab3 adds the lift markers, so marker 14 is one of
            // the lifts.
            var output = app.Run(app.Downloaded(), "back", "tap fab2", "tap fab3", "marker 14");
            Assert.Contains("Pariser Platz 1 @52.517,13.379", AppRun.After(output, "tap fab2"));
            var lifts = AppRun.After(output, "tap fab3");
            Assert.Contains("S+U Brandenburger Tor (Street to platform S5)", lifts);
            Assert.Contains("S+U Alexanderplatz (Out of order until further notice", lifts);
            Assert.Contains("info window \"S+U Alexanderplatz\" \"Out of order until further notice", AppRun.After(output, "marker 14"));
        }

        [Fact]
        public void DiscoverListsThePlacesAndFiltersThemByCategory()
        {
            var output = app.Run(app.Downloaded(), "back", "menu nav_discover", "menu action_filter", "item ListView 0", "choose positive",
                "menu action_filter", "choose positive", "menu action_filter", "item ListView 0", "choose positive");
            Assert.Contains("\"Museum Island\"", AppRun.After(output, "menu nav_discover"));
            // Splitting on the echoed OK step gives four pieces: steps[1] after the first OK with
            // row 0 checked, steps[2] after the dialog is confirmed unchanged, and steps[3] after
            // row 0 is unchecked.
            var steps = output.Split("> choose positive");
            foreach (var filtered in new[] { steps[1], steps[2] })
            {
                // The second OK, in the dialog opened again, keeps the filter.
                Assert.Contains("#textCaption \"TV Tower\"", filtered);
                Assert.DoesNotContain("Museum Island", filtered);
                Assert.DoesNotContain("Central Station", filtered);
            }
            // With its only row unchecked again, the filter shows every place.
            Assert.Contains("#textCaption \"Museum Island\"", steps[3]);
        }

        [Fact]
        public void OfflineWithoutACategoryImageThePlacesKeepTheDefaultMarker()
        {
            var dir = app.Downloaded();
            System.IO.File.Delete(System.IO.Path.Combine(dir, "app_imgDir", "cat1.png"));
            // Connectivity is state on the shared fixture, so it is reset before the asserts; a
            // failing assert then cannot leave later tests in this class offline.
            app.Connectivity = "none";
            var output = app.Run(dir, "back", "menu nav_discover", "item recyclerView 0", "tap Directions");
            app.Connectivity = "";
            // The trailing newline requires the marker line to end right after the coordinates;
            // the place is marker 4 on the map and marker 0 on the directions screen.
            Assert.Contains("marker 4: Brandenburg Gate @52.5163,13.3777\n", AppRun.After(output, "back"));
            Assert.Contains("marker 0: Brandenburg Gate @52.5163,13.3777\n", AppRun.After(output, "tap Directions"));
        }

        [Fact]
        public void DistanceIsTheGreatCircleDistanceInKilometres()
        {
            // Identical points must give zero to six decimal places.
            Assert.Equal(0, cyteTia.Droid.GPSHelper.HaversineDistance(52.52, 13.40, 52.52, 13.40), 6);
            // Berlin to Paris.
            Assert.InRange(cyteTia.Droid.GPSHelper.HaversineDistance(52.5200, 13.4050, 48.8566, 2.3522), 877, 878);
        }

        [Fact]
        public void TagsAreStrippedAndTextKept()
        {
            // Both nested tags are removed and the spaces around them stay.
            Assert.Equal("Open daily from 9", cyteTia.Droid.HTMLRemoval.StripTagsRegex("<p>Open <b>daily</b> from 9</p>"));
        }
    }
}
