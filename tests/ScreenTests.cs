/*
 * Walks the home screen, its drawer, tabs and the screens they lead to through the AppRun host,
 * and checks the printed output after chosen steps. Most tests start from a freshly downloaded
 * data directory. The persistence tests reuse one directory across two runs, so what the first run
 * saves must be visible in the second. Connectivity and Position are changed on the shared fixture
 * and set back after the run.
 */
using Xunit;

namespace Tests
{
    /// <summary>The jobs of the home screen, its tabs and the screens they lead to, through the host.</summary>
    public class ScreenTests : IClassFixture<AppRun>
    {
        readonly AppRun app;
        public ScreenTests(AppRun app) { this.app = app; }

        [Fact]
        public void GermanShowsTheStoredGermanProject()
        {
            // Choosing German in settings switches both the interface text and the stored
            // project's place names; the caption is only looked for after the discover step.
            var output = app.Run(app.Downloaded(), "back", "menu nav_settings", "tap languageGerman", "menu nav_discover");
            Assert.Contains("TextView \"Entdecken\"", output);
            Assert.Contains("#textCaption \"Fernsehturm\"", AppRun.After(output, "menu nav_discover"));
        }

        [Fact]
        public void DrawerPageShowsItsTextAndBackReturns()
        {
            var output = app.Run(app.Downloaded(), "back", "menu nav_taxi", "back");
            Assert.Contains("Accessible taxis with a ramp", AppRun.After(output, "menu nav_taxi"));
            // The host echoes each step as a line starting with "> " and prints the screen it
            // reaches as "== " and its name, so back must land directly on HomeView.
            Assert.StartsWith("> back\n== HomeView", AppRun.After(output, "back"));
        }

        [Fact]
        public void TurningTheAppGuideOffKeepsItClosedOnTheNextStart()
        {
            var dir = app.Downloaded();
            // The switch is saved in dir, so a second Run with no steps must start on HomeView and
            // not on the tutorial that a stored project normally opens with.
            app.Run(dir, "back", "menu nav_settings", "tap appGuideSwitch");
            Assert.StartsWith("== HomeView", app.Run(dir));
        }

        [Fact]
        public void TutorialPagesThroughToItsLastPage()
        {
            // Pager items count from zero, so item 4 is the fifth page, and the indicator shows
            // the fifth dot filled.
            var output = AppRun.After(app.Run(app.Downloaded(), "item pager 4"), "item pager 4");
            Assert.Contains("page 5/5", output);
            Assert.Contains("○○○○●", output);
            Assert.Contains("\"Done\"", output);
        }

        [Fact]
        public void ShowOnMapFromARouteReturnsToTheMapTabWithTheRoute()
        {
            var output = AppRun.After(app.Run(app.Downloaded(), "back", "menu nav_routes", "item scrollView 1", "tap Show on map"), "tap Show on map");
            Assert.Contains("TabLayout #sliding_tabs selected 0", output);
            // After returning to the map tab, the route must be drawn in this colour and nothing
            // in the other one.
            Assert.Contains("colour #FF1E88E5", output);
            Assert.DoesNotContain("colour #FFE53935", output);
        }

        [Fact]
        public void RouteDetailListsItsPlacesAndOpensOne()
        {
            var output = app.Run(app.Downloaded(), "back", "menu nav_routes", "item scrollView 0", "item RecyclerView 2");
            var detail = AppRun.After(output, "item scrollView 0");
            Assert.Contains("Walk from the station to the parliament and the gate.", detail);
            Assert.Contains("\"Central Station\"", detail);
            Assert.Contains("== DetailActivity", AppRun.After(output, "item RecyclerView 2"));
            Assert.Contains("AutofitTextView \"Brandenburg Gate\"", AppRun.After(output, "item RecyclerView 2"));
        }

        [Fact]
        public void DetailShowsThePlaceAndCallsItsNumber()
        {
            // Tapping the number asks for confirmation first; the CALL intent appears only after
            // choose positive.
            var output = app.Run(app.Downloaded(), "back", "menu nav_discover", "item recyclerView 4", "tap +49 30 222222", "choose positive");
            var detail = AppRun.After(output, "item recyclerView 4");
            Assert.Contains("AutofitTextView \"Street 2\"", detail);
            Assert.Contains("\"Daily 9:00 to 18:00\"", detail);
            Assert.Contains("[system] Intent { android.intent.action.CALL tel:+49 30 222222 }", AppRun.After(output, "choose positive"));
            // A place without directions opens and shows its address.
            detail = AppRun.After(app.Run(app.Downloaded(), "back", "menu nav_discover", "item recyclerView 2"), "item recyclerView 2");
            Assert.Contains("AutofitTextView \"Street 4\"", detail);
            // No output line starting with "! " may follow opening this place.
            Assert.DoesNotContain("\n! ", detail);
        }

        [Fact]
        public void DownloadingAgainWithoutTheServerKeepsTheStoredProject()
        {
            var dir = app.Downloaded();
            // RunAgainst with 1 runs the steps on the same dir; the failed download must leave the
            // stored project in place, so the next plain Run still shows its marker.
            Assert.Contains("The server cannot be reached.", app.RunAgainst(1, dir, "back", "menu nav_settings", "tap downloadButton", "wait"));
            Assert.Contains("marker 4: Brandenburg Gate", app.Run(dir, "back"));
        }

        [Fact]
        public void FavouriteStarIsStillSetAfterARestart()
        {
            var dir = app.Downloaded();
            // The star is tapped in one run and checked in a second run on the same dir, so it has
            // to be stored there.
            app.Run(dir, "back", "menu nav_discover", "item recyclerView 0", "tap StarButton");
            var output = app.Run(dir, "back", "menu nav_discover", "item recyclerView 0");
            Assert.Contains("StarButton [selected]", AppRun.After(output, "item recyclerView 0"));
        }

        [Fact]
        public void WebsiteRowNeedsAConnection()
        {
            app.Connectivity = "none";
            var output = app.Run(app.Downloaded(), "back", "menu nav_discover", "item recyclerView 3", "tap https://example.org/museums");
            app.Connectivity = "";
            Assert.Contains("[dialog] No connection", AppRun.After(output, "tap https://example.org/museums"));
        }

        [Fact]
        public void DocumentIsDownloadedAndThenOpened()
        {
            // PDF is tapped twice with a back between the taps, and the VIEW intent for the file
            // in the Download folder is looked for after a tap step.
            var output = app.Run(app.Downloaded(), "back", "menu nav_discover", "item recyclerView 5", "tap Directions", "tap PDF", "back", "tap PDF");
            Assert.Contains("[system] Intent { android.intent.action.VIEW file:///storage/emulated/0/Download/plan5.pdf application/pdf }", AppRun.After(output, "tap PDF"));
        }

        [Fact]
        public void AccessibilityListsForWhomThePlaceIsAccessible()
        {
            var output = AppRun.After(app.Run(app.Downloaded(), "back", "menu nav_discover", "item recyclerView 0", "tap Accessibility information"), "tap Accessibility information");
            Assert.Contains("== AccessibilityActivity", output);
            Assert.Contains("\"people with limited mobility\"", output);
            Assert.Contains("\"Entrance without steps, accessible toilet on the ground floor.\"", output);
        }

        [Fact]
        public void DirectionsGiveAComputedTripForEachDestination()
        {
            var output = app.Run(app.Downloaded(), "back", "menu nav_discover", "item recyclerView 5", "tap Directions", "tap Search directions", "wait");
            Assert.Contains("U5 towards S+U Alexanderplatz", AppRun.After(output, "wait"));
            output = app.Run(app.Downloaded(), "back", "menu nav_discover", "item recyclerView 4", "tap Directions", "tap Search directions", "wait");
            // The doubled backslash matches a literal backslash-n in the output, placed between
            // the U5 line and U Bundestag for the second place's trip.
            Assert.Contains("U5 towards S+U Alexanderplatz\\nU Bundestag", AppRun.After(output, "wait"));
        }

        [Fact]
        public void NoTripFoundShowsTheLocationMessage()
        {
            var dir = app.Downloaded();
            // The position is moved away from the places for this run and set back before the
            // asserts; when no trip is found, the location dialog is shown.
            app.Position = "48.1371,11.5754";
            var output = app.Run(dir, "back", "menu nav_discover", "item recyclerView 5", "tap Directions", "tap Search directions", "wait");
            app.Position = "52.5251,13.3694";
            Assert.Contains("[dialog] Location: Please turn on location services.", AppRun.After(output, "wait"));
        }
    }
}
