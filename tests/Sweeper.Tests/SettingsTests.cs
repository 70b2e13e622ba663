/*
 * Checks the settings page, the links it opens, the language toggle and the tutorial. Each test
 * navigates by tapping captions through Player and waits for the expected page type. Changed
 * settings are read back after leaving the page and reopening it, and are then checked in a game.
 */
using System.Linq;
using FFImageLoading.Forms;
using Plugin.Segmented.Control;
using Sweeper.Pages;
using Sweeper.Phone;
using Xam.Plugin.SimpleAppIntro;
using Xamarin.Forms;
using Xunit;

namespace Sweeper.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// The caption is a parameter because it changes with the language: "Settings" in English,
        /// "Einstellungen" in German.
        /// </summary>
        static void OpenSettings(Player player, string label = "Settings")
        {
            player.Tap(label);
            Player.WaitUntil(() => player.Page is SettingsPage);
        }

        /// <summary>
        /// The back button is sent to MainPage, which leaves the settings page.
        /// </summary>
        static void PressBack(Player player) => PhonePlatform.Invoke(() => player.App.MainPage.SendBackButtonPressed());

        [Fact]
        public void SettingsStartAtTheirDefaultsAreKeptAndTakeEffect()
        {
            var player = new Player();
            OpenSettings(player);
            Assert.Equal("App Version 1.0.0.0", player.Cells.OfType<TextCell>().First().Text);
            var vibration = player.Cell<SwitchCell>("Vibration");
            var background = player.Cell<SwitchCell>("BACKGROUND");
            var name = player.Cell<EntryCell>("Name for Highscore");
            // The played-games cell keeps its format text as its caption and shows the count in
            // Detail.
            Assert.Equal((true, true, "", "0"), (vibration.On, background.On, name.Text, player.Cell<TextCell>("Played games: {0}").Detail));

            PhonePlatform.Invoke(() =>
            {
                vibration.On = false;
                background.On = false;
                name.Text = "Mia";
            });
            // Leaving the page and reopening it builds new cells, so these reads show the stored
            // values.
            PressBack(player);
            OpenSettings(player);
            Assert.Equal((false, false, "Mia"), (player.Cell<SwitchCell>("Vibration").On, player.Cell<SwitchCell>("BACKGROUND").On, player.Cell<EntryCell>("Name for Highscore").Text));
            PressBack(player);

            var page = player.StartGame("Mini Monster");
            // With the background switched off, the game's one CachedImage is hidden.
            Assert.False(player.All<CachedImage>().Single().IsVisible);
            player.LoseGame();
            // With vibration off, losing lives writes no vibration line.
            Assert.DoesNotContain("Vibration", player.Output);
            // The stored name fills the game-over entry, and the lost game is stored under it.
            Assert.Equal("Mia", player.All<Entry>().Single().Text);
            Assert.Equal("Mia", Helper.EasyStorage.LoadHighscoreList().Single().Username);

            player.Tap("EXIT");
            OpenSettings(player);
            // One game has been played since the app started.
            Assert.Equal("1", player.Cell<TextCell>("Played games: {0}").Detail);
        }

        [Fact]
        public void ShareStoreReviewAndCreditsOpenFromSettings()
        {
            var player = new Player();
            OpenSettings(player);

            player.TapCell("Share");
            // The pattern allows any text between "Share: " and the message.
            Assert.Matches("Share: .+: Ich muss dir eine Monster-Hammer-App empfehlen!", player.Output);
            player.TapCell("⭐ AppStore");
            Assert.Contains("Store review page: com.jt.sweeper", player.Output);

            player.TapCell("Credits");
            Player.WaitUntil(() => player.Page is ImprintsPage);
            var page = player.Page;
            // The credits page fills its monster stack with 30 views.
            Player.WaitUntil(() => page.FindByName<StackLayout>("MonsterStackLayout").Children.Count == 30);
            Assert.Contains("<h2>Credits</h2>", ((HtmlWebViewSource)page.FindByName<WebView>("ImprintsWebView").Source).Html);
        }

        [Fact]
        public void TheLanguageToggleSwitchesToGermanAndBack()
        {
            var player = new Player();
            // The first toggle of a run sets English, the next German.
            while (!PhonePlatform.Texts(player.Page).Contains("Einstellungen"))
            {
                // The same cell is tapped on each pass until the start page shows the German
                // caption.
                OpenSettings(player);
                player.TapCell("To German");
            }

            OpenSettings(player, "Einstellungen");
            Assert.Equal("Einstellungen", player.Page.Title);
            Assert.NotNull(player.Cell<EntryCell>("Name für Highscore"));
            PressBack(player);
            player.Tap("Highscore");
            Player.WaitUntil(() => player.Page is HighscorePage);
            // The first segment of the first segmented control carries the German label "Welt".
            Assert.Equal("Welt", player.All<SegmentedControl>().First().Children[0].Text);
            Assert.NotNull(player.Label("Zurück"));
            player.Tap("Zurück");

            OpenSettings(player, "Einstellungen");
            // In German, the toggle cell offers a switch back to English.
            player.TapCell("To English");
            Assert.Contains("Settings", PhonePlatform.Texts(player.Page));
        }

        [Fact]
        public void TheTutorialShowsItsSlidesInOrderAndItsLastButtonShares()
        {
            var player = new Player();
            player.Tap("Tutorial");
            Player.WaitUntil(() => player.Page is SimpleAppIntro);
            var intro = player.Page;

            // The first text of each slide is its header.
            var headers = new System.Collections.Generic.List<string> { PhonePlatform.Texts(intro)[0] };
            // Every slide but the last shows a Next button.
            while (PhonePlatform.Texts(intro).Contains("Next"))
            {
                player.Click("Next");
                headers.Add(PhonePlatform.Texts(intro)[0]);
            }
            Assert.Equal(new[] { "You must mark all the hidden mines", "Some random Power-Ups will show in the level", "False flags", "Highscore",
                "Bonus points", "MORE GAMEMODES", "Shield" }, headers);
            // The last slide shows Share, Skip and Done in place of Next.
            Assert.Equal(new[] { "Shield", "If you hit a mine you will not lose a life", "Share", "Skip", "Done" }, PhonePlatform.Texts(intro));

            player.Click("Share");
            Assert.Matches("Share: .+: Ich muss dir eine Monster-Hammer-App empfehlen!", player.Output);
            player.Click("Done");
            Player.WaitUntil(() => player.Page is StartPage);

            player.Tap("Tutorial");
            Player.WaitUntil(() => player.Page is SimpleAppIntro);
            // Skip also leaves the tutorial and returns to the start page.
            player.Click("Skip");
            Player.WaitUntil(() => player.Page is StartPage);
        }
    }
}
