/*
 * Drives the arcade game through the Player helper and checks what it shows and keeps. The checks
 * cover the board size and monster count of each mode, the falling flags on the start page,
 * uncovering and counting zones, flagging by swipe, lives and game over, the bomb, clearing a
 * level, and the restart, again and close buttons. Each test builds a fresh Player, which
 * relaunches the app with cleared preferences. It reads the game through player.Game and its
 * zones, and waits with Player.WaitUntil for animations and page changes that finish later.
 */
using System.Linq;
using Sweeper.Pages;
using Sweeper.Phone;
using Xamarin.Forms;
using Xunit;

namespace Sweeper.Tests
{
    public class GameTests
    {
        [Fact]
        public void StartPageShowsTheModesAndStartsEachGame()
        {
            var player = new Player();
            // Texts lists the page's labels in tree order, so each icon comes right before its
            // caption.
            Assert.Equal(new[] { "Mini Monster", "Middle Monster", "Mega Monster", "🎮", "Tutorial", "🏆", "Highscore", "⚙️", "Settings" },
                PhonePlatform.Texts(player.Page));

            // Each tuple is (row caption, width, height, monsters): for example, Middle Monster
            // deals 6 columns by 8 rows with 9 monsters.
            foreach (var (row, width, height, mines) in new[] { ("Mini Monster", 5, 5, 3), ("Middle Monster", 6, 8, 9), ("Mega Monster", 7, 11, 15) })
            {
                player.StartGame(row);
                var game = player.Game;
                Assert.Equal((width, height, mines), (game.boardWidth, game.boardHeight, game.numberOfMines));
                // A zone's state is true when it holds a monster, so counting them checks how many
                // were placed.
                Assert.Equal(mines, player.Zones.Count(z => z.state));
                // The board builds one ZoneView per cell, so Middle gives 6 × 8 = 48.
                Assert.Equal(width * height, player.ZoneViews.Count);
                Assert.Contains("LEVEL: 1", PhonePlatform.Texts(player.Page));
                Assert.Contains("♥ ♥ ♥", PhonePlatform.Texts(player.Page));
                player.Tap("EXIT");
                // The next pass taps a start-page caption, so the start page must be shown again
                // first.
                Player.WaitUntil(() => player.Page is StartPage);
            }
            // One game per mode gives three played games.
            Assert.Equal(3, App.Settings.PlayedGames);
            Assert.Contains("Analytics: New Game (Mini)\nAnalytics: New Game (Middle)\nAnalytics: New Game (Mega)", player.Output);
        }

        [Fact]
        public void TapAndSwipeOnTheStartPageDropAFlagThatIsRemovedWhenItHasFallen()
        {
            var player = new Player();
            var grid = player.Page.FindByName<Grid>("pageGrid");
            // The grid's child count before the gestures is the baseline that the flags are
            // counted against.
            int children = grid.Children.Count;

            player.Tap(grid);
            player.Swipe(grid, SwipeDirection.Up);
            // The tap and the swipe each add one flag view to the grid.
            Assert.Equal(children + 2, grid.Children.Count);
            // Each flag removes its own view once its fall ends, which takes less than five
            // seconds.
            Player.WaitUntil(() => grid.Children.Count == children, 5);
        }

        [Fact]
        public void TappingASafeZoneShowsItsCountAndEarnsPoints()
        {
            var player = new Player();
            player.StartGame("Mini Monster");
            // A safe zone with a count above zero is picked, because it uncovers only itself and
            // shows its number.
            var zone = player.Zones.First(z => !z.state && z.zoneValue > 0);

            player.TapZone(zone);

            Assert.False(zone.block_mc_visible);
            Assert.True(zone.num_txt_visible);
            Assert.Equal(zone.zoneValue.ToString(), zone.num_txt);
            // Points rise by 10 for each uncovered zone, so one zone gives 10.
            Assert.Contains("10 🌕", PhonePlatform.Texts(player.Page));
            Assert.Equal(3, player.Game.RemainingLifes);
            var view = player.ViewOf(zone);
            // The flip animation ends with the zone's grid turned to 180 degrees and the number
            // faded in fully.
            Player.WaitUntil(() => view.FindByName<Grid>("zoneGrid").RotationX == 180 && view.FindByName<Label>("numLabel").Opacity == 1, 5);
        }

        [Fact]
        public void EachZoneCountsTheMonstersAmongItsNeighbours()
        {
            var player = new Player();
            player.StartGame("Mega Monster");
            var zones = player.Game.zones;

            foreach (var zone in player.Zones)
            {
                int monsters = 0;
                // Walks the 3 × 3 block around the zone. Rows must lie in 0–10 and columns in 0–6,
                // which is the Mega board's size, and the zone itself is skipped. A corner zone at
                // (0, 0), for example, checks only (0, 1), (1, 0) and (1, 1).
                for (int row = zone.row - 1; row <= zone.row + 1; row++)
                    for (int column = zone.column - 1; column <= zone.column + 1; column++)
                        if (row >= 0 && row < 11 && column >= 0 && column < 7 && (row, column) != (zone.row, zone.column) && zones[row][column].state)
                            monsters++;
                Assert.Equal(monsters, zone.zoneValue);
            }
        }

        [Fact]
        public void AZoneWithoutMonstersAroundUncoversItsNeighboursAndCountsOnlyShowAboveZero()
        {
            var player = new Player();
            player.StartGame("Mini Monster");
            Zone empty;
            // Three monsters on 25 cells may leave no safe zone with a zero count, so RESTART
            // deals new boards until one has such a zone.
            while (true)
            {
                empty = player.Zones.FirstOrDefault(z => !z.state && z.zoneValue == 0);
                if (empty != null)
                    break;
                player.Tap("RESTART");
            }

            player.TapZone(empty);

            // A zone whose block is hidden is uncovered.
            var uncovered = player.Zones.Where(z => !z.block_mc_visible).ToList();
            Assert.All(uncovered, z => Assert.False(z.state));
            // Every uncovered zero zone must have its whole 3 × 3 neighbourhood uncovered, which
            // shows that the uncovering spreads outward.
            Assert.All(uncovered.Where(z => z.zoneValue == 0), z => Assert.All(
                player.Zones.Where(n => System.Math.Abs(n.row - z.row) <= 1 && System.Math.Abs(n.column - z.column) <= 1),
                n => Assert.False(n.block_mc_visible)));
            // Only counts above zero show a number, so an uncovered zero zone stays blank.
            Assert.All(uncovered, z => Assert.Equal(z.zoneValue > 0, z.num_txt_visible));
            // One tap earns 10 points for each zone it uncovers: seven uncovered zones give 70.
            Assert.Equal(uncovered.Count * 10, player.Game.GamePoints);
        }

        [Fact]
        public void ASwipeFlagsACoveredZoneAndAFlaggedZoneDoesNotUncover()
        {
            var player = new Player();
            player.StartGame("Mini Monster");
            var zone = player.Zones.First(z => !z.state);

            // A swipe up flags the covered zone, and the tap after it leaves the zone covered.
            player.SwipeZone(zone, SwipeDirection.Up);
            player.TapZone(zone);
            Assert.True(zone.marked);
            Assert.True(zone.block_mc_visible);

            // A swipe down removes the flag, so the next tap uncovers the zone.
            player.SwipeZone(zone, SwipeDirection.Down);
            player.TapZone(zone);
            Assert.False(zone.marked);
            Assert.False(zone.block_mc_visible);

            // A swipe on a zone that is already uncovered sets no flag.
            player.SwipeZone(zone, SwipeDirection.Up);
            Assert.False(zone.marked);
        }

        [Fact]
        public void AMonsterCostsALifeAndTheThirdEndsTheGame()
        {
            var player = new Player();
            var page = player.StartGame("Mini Monster");
            var safe = player.Zones.First(z => !z.state);
            player.TapZone(safe);
            var monster = player.Zones.First(z => z.state);

            player.TapZone(monster);
            Assert.True(monster.bomb_mc_visible);
            Assert.Contains("♥ ♥", PhonePlatform.Texts(page));
            Assert.Equal(2, player.Game.RemainingLifes);
            Assert.Contains("Vibration: 500 ms", player.Output);
            // With two lives left, the game-over frame stays hidden.
            Assert.False(page.FindByName<Frame>("GameOverFrame").IsVisible);
            Player.WaitUntil(() => player.ViewOf(monster).FindByName<Image>("monsterImage").Rotation == 360, 5);

            // LoseGame keeps tapping covered monsters until no lives are left, which here takes
            // two more taps.
            player.LoseGame();
            Assert.True(page.FindByName<Frame>("GameOverFrame").IsVisible);
            Assert.Contains("GAME OVER", PhonePlatform.Texts(page));
            Assert.Contains($"⏰ {player.Game.SecondsInGame} sec", PhonePlatform.Texts(page));
            // At game over every monster is shown.
            Assert.All(player.Zones.Where(z => z.state), z => Assert.True(z.bomb_mc_visible));
            Player.WaitUntil(() => page.FindByName<Frame>("GameOverFrame").Opacity == 1, 5);
            // The lost game is stored on the device with its points and the mode name.
            var stored = Helper.EasyStorage.LoadHighscoreList().Single();
            Assert.Equal((player.Game.GamePoints, "Mini"), (stored.Score, stored.Modus));
        }

        [Fact]
        public void ABombUncoversAMonsterWithoutCostingALife()
        {
            var player = new Player();
            var page = player.StartGame("Mini Monster");
            // The bomb button is the one tappable frame on the page with a red border.
            var bombFrame = player.All<Frame>(page).First(f => f.GestureRecognizers.Any() && f.BorderColor == Color.Red);
            var monster = player.Zones.First(z => z.state);

            player.Tap(bombFrame);
            Assert.True(player.Game.IsBombModusActive);
            Assert.NotEqual(Color.Transparent, bombFrame.BackgroundColor);
            player.TapZone(monster);

            Assert.True(monster.bomb_mc_visible);
            // Using the bomb costs no life. It leaves the bomb counter at 0 and switches the bomb
            // mode off by itself.
            Assert.Equal((3, 0, false), (player.Game.RemainingLifes, player.Game.BombCounter, player.Game.IsBombModusActive));
            Assert.DoesNotContain("Vibration", player.Output);
            // With no bombs left, a tap on the frame does not switch the mode back on.
            player.Tap(bombFrame);
            Assert.False(player.Game.IsBombModusActive);
        }

        [Fact]
        public void AClearedLevelShowsTheChestAndNextStartsATallerLevel()
        {
            var player = new Player();
            var page = player.StartGame("Mini Monster");
            var chest = player.Game.board.FindByName<Image>("ChestImage");
            player.ClearLevel();
            // These points are kept to check that they carry over into the next level.
            int points = player.Game.GamePoints;
            Player.WaitUntil(() => chest.Opacity == 1, 5);

            // Tapping the chest shows all monsters and opens the win frame.
            player.Tap(chest);
            Assert.All(player.Zones.Where(z => z.state), z => Assert.True(z.bomb_mc_visible));
            Assert.True(page.FindByName<Frame>("WinFrame").IsVisible);
            Player.WaitUntil(() => page.FindByName<Frame>("WinFrame").Scale == 1 && page.FindByName<Frame>("WinFrame").Opacity == 1, 5);
            player.Click("Next");

            var game = player.Game;
            // Level 2 of Mini is 5 wide and 10 tall with 8 monsters and 2 bombs. Lives go back to
            // 3, and the points from level 1 are kept.
            Assert.Equal((2, 5, 10, 8, 2, 3, points), (game.Level, game.boardWidth, game.boardHeight, game.numberOfMines, game.BombCounter, game.RemainingLifes, game.GamePoints));
            Assert.False(page.FindByName<Frame>("WinFrame").IsVisible);
        }

        [Fact]
        public void ClimbingAboveTheShownRowsAddsTheNextRow()
        {
            var player = new Player();
            player.StartGame("Middle Monster");
            player.ClearLevel();
            player.Tap(player.Game.board.FindByName<Image>("ChestImage"));
            player.Click("Next");
            // Level 2 of Middle first shows 6 columns by 12 rows.
            Player.WaitUntil(() => player.ZoneViews.Count == 6 * 12);

            player.ClearLevel();

            // Clearing the level climbs to row 12, which is beyond the rows shown, so a 13th row
            // is added: 6 × 13 views.
            Assert.Equal(12, player.Game.RowClimber);
            Assert.Equal(6 * 13, player.ZoneViews.Count);
            var scrollView = player.All<CustomRenderer.CustomScrollView>(player.Game.board).Single();
            // The scroll view moves by 10 zone heights, each cut to a whole number, so a height of
            // 40.7 gives 400. The condition also waits until layout has set a height above zero.
            Player.WaitUntil(() => scrollView.ScrollY == 10 * (int)App.viewZoneHeight && App.viewZoneHeight > 0);
        }

        [Fact]
        public void RestartCloseAndExit()
        {
            var player = new Player();
            var page = player.StartGame("Mini Monster");
            // The first game object is kept so the test can check that RESTART replaces it.
            var first = player.Game;
            player.TapZone(player.Zones.First(z => !z.state));

            player.Tap("RESTART");
            Assert.NotSame(first, player.Game);
            // The restarted game is back at level 1 with 0 points and 3 lives.
            Assert.Equal((1, 0, 3), (player.Game.Level, player.Game.GamePoints, player.Game.RemainingLifes));

            player.LoseGame();
            var lost = player.Game;
            player.Click("Again");
            Assert.NotSame(lost, player.Game);
            Assert.Equal(3, player.Game.RemainingLifes);
            Assert.False(page.FindByName<Frame>("GameOverFrame").IsVisible);

            player.LoseGame();
            // This button only hides the game-over frame, and the lost game stays with 0 lives.
            player.Click("Schließen");
            Assert.False(page.FindByName<Frame>("GameOverFrame").IsVisible);
            Assert.Equal(0, player.Game.RemainingLifes);

            player.Tap("EXIT");
            Player.WaitUntil(() => player.Page is StartPage);
            // Starting, restarting and "Again" each count as a played game, so the total is 3.
            Assert.Equal(3, App.Settings.PlayedGames);
        }
    }
}
