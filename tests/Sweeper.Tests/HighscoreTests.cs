/*
 * Checks the highscore page against the app's backend and the device's own list. The checks cover
 * posting a lost game's score, filtering the online list by mode, sorting and ranking, renaming
 * blank users, and keeping the top ten of each mode on the device. The list is read from the
 * page's HighscoreVM and from the ListView's templated cells, and each read runs through
 * PhonePlatform.Invoke. The online tests use a name with a random suffix, so that entries from
 * earlier runs do not match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Segmented.Control;
using Sweeper.Helper;
using Sweeper.Pages;
using Sweeper.Phone;
using Sweeper.ViewModels;
using Xamarin.Forms;
using Xunit;

namespace Sweeper.Tests
{
    public class HighscoreTests
    {
        /// <summary>
        /// Copies the bound list inside Invoke, so the test works on a snapshot rather than on the
        /// live collection.
        /// </summary>
        static List<Highscore> Shown(Page page) => PhonePlatform.Invoke(() => ((HighscoreVM)page.BindingContext).HighscoreList.ToList());

        /// <summary>
        /// The rows of the list as the page shows them: rank or medal, name, mode and score.
        /// </summary>
        static List<string> Rows(Page page)
        {
            return PhonePlatform.Invoke(() =>
            {
                var items = ((ITemplatedItemsView<Cell>)page.FindByName<ListView>("HighscoreListView")).TemplatedItems;
                // Joins the texts of each templated cell with spaces, giving rows such as "🥇 name
                // Modus: Middle 120".
                return Enumerable.Range(0, items.Count).Select(i => string.Join(" ", PhonePlatform.Texts(((ViewCell)items[i]).View))).ToList();
            });
        }

        /// <summary>
        /// Pulls the list down, as a player does to refresh it, and gives the answer time to come.
        /// </summary>
        static bool Pulled(Page page)
        {
            // SendRefreshing starts the list's refresh the way a pull-down gesture does.
            PhonePlatform.Invoke(() => ((IListViewController)page.FindByName<ListView>("HighscoreListView")).SendRefreshing());
            System.Threading.Thread.Sleep(300);
            // It always returns false, so after "||" in a WaitUntil condition it refreshes and
            // waits on each pass and leaves the outcome to the first check.
            return false;
        }

        static void Select(Page page, int control, int segment)
        {
            // The index picks the page's segmented controls in tree order. Setting SelectedSegment
            // raises OnSegmentSelected, just as a tap does.
            PhonePlatform.Invoke(() => PhonePlatform.Descendants(page).OfType<SegmentedControl>().ElementAt(control).SelectedSegment = segment);
        }

        [Fact]
        public void GameOverRecordsTheScoreAndTheGamesModeIsShownOnlineAndOnTheDevice()
        {
            var player = new Player();
            // Four hex characters from a new Guid make the name unique for this run.
            var name = "Tester " + Guid.NewGuid().ToString("N").Substring(0, 4);
            player.StartGame("Middle Monster");
            player.LoseGame();
            // The name is typed into the game-over entry before "Again", so only the second game
            // is posted under it.
            PhonePlatform.Invoke(() => player.All<Entry>().Single().Text = name);
            player.Click("Again");
            // One safe tap gives the second game points, while the first was lost with 0.
            player.TapZone(player.Zones.First(z => !z.state));
            player.LoseGame();
            int points = player.Game.GamePoints;

            player.Click("Highscore");
            Player.WaitUntil(() => player.Page is HighscorePage);
            var page = player.Page;
            // The page keeps refreshing the list until the new score has arrived.
            Player.WaitUntil(() => Shown(page).Any(h => h.Username == name) || Pulled(page));
            var online = Shown(page).Where(h => h.Username == name).ToList();
            // Coming from a Middle game, the online list holds Middle scores, and the test's name
            // appears once with the second game's points.
            Assert.Equal((points, "Middle"), (online.Single().Score, online.Single().Modus));

            // Segment 1 of the first control shows the device's list.
            Select(page, 0, 1);
            Player.WaitUntil(() => Shown(page).Any(h => h.Score == 0));
            // Both games are stored, ordered by score, with medals for places 1 and 2. The first
            // game was lost before the name was typed, so its row has no name.
            Assert.Equal(new[] { $"🥇 {name} Modus: Middle {points}", "🥈 Modus: Middle 0" }, Rows(page));

            player.Tap("Back");
            Player.WaitUntil(() => player.Page is ArcadeGamePage);
        }

        [Fact]
        public async Task TheOnlineListHoldsOneModeByScoreAndNamesTheNamelessAnonym()
        {
            var player = new Player();
            var name = "Online " + Guid.NewGuid().ToString("N").Substring(0, 4);
            // Four scores under the test's name, in two modes, and one score under a blank name.
            await App.BackendManager.PostHighscore(new Highscore { Username = name, Score = 20, Modus = "Mini" });
            await App.BackendManager.PostHighscore(new Highscore { Username = name, Score = 90, Modus = "Mini" });
            await App.BackendManager.PostHighscore(new Highscore { Username = name, Score = 50, Modus = "Mega" });
            await App.BackendManager.PostHighscore(new Highscore { Username = name, Score = 0, Modus = "Mini" });
            await App.BackendManager.PostHighscore(new Highscore { Username = " ", Score = 4321, Modus = "Mini" });

            player.Tap("Highscore");
            Player.WaitUntil(() => player.Page is HighscorePage);
            var page = player.Page;
            Player.WaitUntil(() => Shown(page).Any(h => h.Username == name));
            var list = Shown(page);
            // This list is filtered to Mini.
            Assert.All(list, h => Assert.Equal("Mini", h.Modus));
            Assert.Equal(list.OrderByDescending(h => h.Score).Select(h => h.Score), list.Select(h => h.Score));
            Assert.Equal(Enumerable.Range(1, list.Count), list.Select(h => h.Rank));
            // Only the name's Mini scores of 90 and 20 are listed, in that order, and the 0 score
            // does not appear.
            Assert.Equal(new[] { 90, 20 }, list.Where(h => h.Username == name).Select(h => h.Score));
            // A blank user name is shown as "Anonym".
            Assert.Contains(list, h => h.Username == "Anonym" && h.Score == 4321);

            // Segment 2 of the second control switches the online list to Mega.
            Select(page, 1, 2);
            Player.WaitUntil(() => Shown(page).Any(h => h.Username == name && h.Modus == "Mega"));
            Assert.All(Shown(page), h => Assert.Equal("Mega", h.Modus));
        }

        [Fact]
        public void TheDeviceKeepsTheTopTenOfEachMode()
        {
            var player = new Player();
            // Twelve Mini scores, 10 through 120, are posted to the device.
            foreach (var score in Enumerable.Range(1, 12))
                EasyStorage.PostHighscoreLocal(new Highscore { Username = "Local", Score = score * 10, Modus = "Mini" });
            EasyStorage.PostHighscoreLocal(new Highscore { Username = "Local", Score = 5, Modus = "Mega" });

            player.Tap("Highscore");
            Player.WaitUntil(() => player.Page is HighscorePage);
            var page = player.Page;
            Select(page, 0, 1);

            // The device list keeps only ten of them.
            Player.WaitUntil(() => Shown(page).Count == 10);
            var rows = Rows(page);
            // Places 1–3 show medals and the rest their rank. 120 leads, 100 is third and 30 is
            // tenth, so 20 and 10 are dropped.
            Assert.Equal("🥇 Local Modus: Mini 120", rows[0]);
            Assert.Equal("🥉 Local Modus: Mini 100", rows[2]);
            Assert.Equal("10 Local Modus: Mini 30", rows[9]);
            // Trimming Mini leaves the single Mega entry in place.
            Assert.Single(EasyStorage.LoadHighscoreList(), h => h.Modus == "Mega");
        }
    }
}
