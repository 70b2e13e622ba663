/*
 * Builds one level's board as a jagged array of Zone indexed [row][column], scatters the given
 * number of monsters at random, and counts each zone's monster neighbours before creating the
 * GameView that shows it. A tap reaches OpenZone, which uncovers through UncoverZone; that method
 * flood-fills out from empty zones, raises RowClimber so the board grows and scrolls, and adds
 * points. A monster uncovered outside bomb mode costs a life in MonsterHit, which at zero lives
 * stops the clock, shows the game-over overlay and every monster, and saves the score locally and
 * online. Each property with a setter raises PropertyChanged so the pages follow the state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;

using Sweeper.Helper;
using Sweeper.Pages;

namespace Sweeper
{
    /// <summary>
    /// One level: the board with its monsters, and the lives, points and bombs that are carried
    /// from level to level. Row 0 is the bottom row, where the climb starts.
    /// </summary>
    public class SweeperGame : INotifyPropertyChanged
    {
        /// <summary>
        /// Added once for each uncovered zone without a monster, including zones opened by the
        /// flood fill, so a tap that opens 12 such zones adds 120.
        /// </summary>
        private const int PointsPerZone = 10;
        private static readonly Random random = new Random();

        public Zone[][] zones;
        public GameView board;
        public int boardWidth;
        public int boardHeight;
        private GameModus modus;
        /// <summary>
        /// Runs from construction, so SecondsInGame counts from when the board was built; it is
        /// stopped only at game over.
        /// </summary>
        private Stopwatch playTime = Stopwatch.StartNew();
        /// <summary>
        /// Keeps the chest animation to one run per level, even when more taps arrive after every
        /// free zone is open.
        /// </summary>
        private bool levelCleared;

        public SweeperGame(int width, int height, int mines, int level, int remainingLifes, int gamePoints, GameModus modus, int bombCtr)
        {
            boardWidth = width;
            boardHeight = height;
            numberOfMines = mines;
            Level = level;
            RemainingLifes = remainingLifes;
            GamePoints = gamePoints;
            BombCounter = bombCtr;
            this.modus = modus;

            zones = new Zone[height][];
            for (int row = 0; row < height; row++)
            {
                zones[row] = new Zone[width];
                for (int column = 0; column < width; column++)
                    zones[row][column] = new Zone(this, row, column);
            }

            var allZones = zones.SelectMany(row => row).ToList();
            // Sorting by a random key shuffles the zones, and Take picks distinct ones, so exactly
            // min(mines, width × height) zones get a monster; zero or a negative count gives none.
            foreach (var zone in allZones.OrderBy(z => random.Next()).Take(mines))
                zone.state = true;
            // This must run after every monster is placed; a corner zone has 3 neighbours, so its
            // value lies between 0 and 3.
            foreach (var zone in allZones)
                zone.zoneValue = Neighbours(zone).Count(n => n.state);

            // Created last, so the view is handed a board whose monsters and counts are already
            // set.
            board = new GameView(this);
        }

        private int level;
        public int Level
        {
            get { return level; }
            set { level = value; OnPropertyChanged(); }
        }

        private int _numberOfMines;
        public int numberOfMines
        {
            get { return _numberOfMines; }
            set { _numberOfMines = value; OnPropertyChanged(); }
        }

        private int remainingLifes;
        public int RemainingLifes
        {
            get { return remainingLifes; }
            set { remainingLifes = value; OnPropertyChanged(); }
        }

        private int gamePoints;
        public int GamePoints
        {
            get { return gamePoints; }
            set { gamePoints = value; OnPropertyChanged(); }
        }

        private int bombCounter;
        public int BombCounter
        {
            get { return bombCounter; }
            set { bombCounter = value; OnPropertyChanged(); }
        }

        private bool isBombModusActive;
        public bool IsBombModusActive
        {
            get { return isBombModusActive; }
            set { isBombModusActive = value; OnPropertyChanged(); }
        }

        // Shows the Game Over overlay.
        private bool again_btn_visibility;
        public bool Again_btn_visibility
        {
            get { return again_btn_visibility; }
            set { again_btn_visibility = value; OnPropertyChanged(); }
        }

        // Shows the win overlay.
        private bool nextLevelButtonVisibility;
        public bool NextLevelButtonVisibility
        {
            get { return nextLevelButtonVisibility; }
            set { nextLevelButtonVisibility = value; OnPropertyChanged(); }
        }

        private int secondsInGame;
        public int SecondsInGame
        {
            get { return secondsInGame; }
            set { secondsInGame = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// The highest row reached so far.
        /// </summary>
        private int rowClimber;
        public int RowClimber
        {
            get { return rowClimber; }
            set { rowClimber = value; OnPropertyChanged(); }
        }

        public string Username
        {
            get { return App.Settings.Username; }
            set { App.Settings.Username = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// A tap on a covered zone without a flag uncovers it. In bomb mode a monster costs no life.
        /// </summary>
        public async Task OpenZone(Zone zone)
        {
            // Taps on open or flagged zones do nothing, and in bomb mode they spend no bomb; a
            // flag must be cleared with LockZone before its zone can be opened.
            if (!zone.block_mc_visible || zone.marked)
                return;

            if (IsBombModusActive)
            {
                // One bomb is spent and bomb mode ends after a single tap, whether or not the zone
                // holds a monster; a monster found this way is shown red but costs no life.
                BombCounter--;
                IsBombModusActive = false;
                UncoverZone(zone);
            }
            else
            {
                UncoverZone(zone);
                if (zone.state)
                    await MonsterHit();
            }

            // The level counts as won once every zone holds a monster or is uncovered; monsters do
            // not need to be flagged.
            if (!levelCleared && zones.SelectMany(row => row).All(z => z.state || !z.block_mc_visible))
            {
                levelCleared = true;
                board.FadeAnimationChestImage();
            }
        }

        public void showAllBombs()
        {
            foreach (var zone in zones.SelectMany(row => row).Where(z => z.state))
            {
                zone.block_mc_visible = false;
                zone.bomb_mc_visible = true;
            }
        }

        private void UncoverZone(Zone zone)
        {
            // Besides the tap path, this guard stops the recursive fill at zones that are already
            // open or flagged, so each zone is handled once.
            if (!zone.block_mc_visible || zone.marked)
                return;

            zone.block_mc_visible = false;
            // Runs before the monster check, so uncovering a monster zone also raises the climb.
            ClimbToRow(zone.row);
            if (zone.state)
            {
                zone.backgroundColor = Color.Red;
                zone.bomb_mc_visible = true;
                return;
            }

            zone.backgroundColor = Color.White;
            zone.num_txt_visible = zone.zoneValue > 0;
            GamePoints += PointsPerZone;
            // A zone without monsters around uncovers its neighbours too.
            if (zone.zoneValue == 0)
            {
                // A value of 0 means no neighbour holds a monster, so the fill never opens one; on
                // a large empty area the recursion goes as deep as the number of zones it opens.
                foreach (var neighbour in Neighbours(zone))
                    UncoverZone(neighbour);
            }
        }

        private void ClimbToRow(int row)
        {
            // Adds one row for each level gained: with RowClimber at 2 and a zone in row 5, three
            // extend-and-move steps run and RowClimber ends at 5; lower rows change nothing.
            while (RowClimber < row)
            {
                RowClimber++;
                board.ExtendCanvasOneRow();
                board.MoveBoardVertical();
            }
        }

        private async Task MonsterHit()
        {
            RemainingLifes--;
            VibrationHelper.VibrateDevice(500);
            // Returns while lives remain; the rest runs when lives reach zero or below.
            if (RemainingLifes > 0)
                return;

            playTime.Stop();
            // Whole seconds are kept, so 83.9 s becomes 83.
            SecondsInGame = (int)playTime.Elapsed.TotalSeconds;
            Again_btn_visibility = true;
            // The board sits three parents below its ArcadeGamePage, see GameView.ChestButton_Clicked.
            ((ArcadeGamePage)board.Parent.Parent.Parent).AnimateGameOverFrame();
            showAllBombs();

            // Modus holds the enum name, and Rank stays at its default of 0. GamePoints is carried
            // from level to level, so the score covers every level played.
            var highscore = new Highscore { Username = Username, Score = GamePoints, Modus = modus.ToString() };
            // The local entry is written before the online post is awaited, so it does not depend
            // on how the post ends.
            EasyStorage.PostHighscoreLocal(highscore);
            await App.BackendManager.PostHighscore(highscore);
        }

        /// <summary>
        /// Yields only cells inside the board, in row order then column order; on a 5 × 5 board,
        /// corner (0,0) gives (0,1), (1,0), (1,1). The sequence is lazy and is evaluated again on
        /// each enumeration.
        /// </summary>
        private IEnumerable<Zone> Neighbours(Zone zone)
        {
            for (int row = Math.Max(0, zone.row - 1); row <= Math.Min(boardHeight - 1, zone.row + 1); row++)
            {
                for (int column = Math.Max(0, zone.column - 1); column <= Math.Min(boardWidth - 1, zone.column + 1); column++)
                {
                    if (row != zone.row || column != zone.column)
                        yield return zones[row][column];
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the name of the property whose setter calls this.
        /// </summary>
        public void OnPropertyChanged([CallerMemberName] string name = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
