/*
 * Runs the app from fresh, empty data directories to check the first-start path: the welcome
 * screen, the project download, the tutorial, and a second start that skips the welcome screen.
 * RunAgainst with 1 covers the welcome screen when the server cannot be reached.
 */
using Xunit;

namespace Tests
{
    public class StartTests : IClassFixture<AppRun>
    {
        readonly AppRun app;
        public StartTests(AppRun app) { this.app = app; }

        [Fact]
        public void FirstStartPassesTheSplashGateToTheWelcomeScreen()
        {
            var output = app.Run(AppRun.NewDataDir());
            Assert.StartsWith("== WelcomeActivity", output);
            Assert.Contains("Button #downloadButton", output);
        }

        [Fact]
        public void DownloadReachesHomeAndSecondStartGoesStraightThere()
        {
            var dir = AppRun.NewDataDir();
            var first = app.Run(dir, "tap downloadButton", "wait", "tap startButton");
            Assert.Contains("Button #startButton", first);
            Assert.Contains("== TutorialActivity", first);
            // A second start on the same dir opens the tutorial, and back leads to HomeView with
            // the downloaded markers.
            var second = app.Run(dir, "back");
            Assert.StartsWith("== TutorialActivity", second);
            Assert.Contains("== HomeView", second);
            Assert.Contains("marker 4: Brandenburg Gate", second);
        }

        [Fact]
        public void WithTheServerDownTheWelcomeScreenSaysSoAndStays()
        {
            var output = app.RunAgainst(1, AppRun.NewDataDir(), "tap downloadButton", "wait");
            Assert.Contains("The server cannot be reached.", output);
            Assert.DoesNotContain("#startButton", output);
        }
    }
}
