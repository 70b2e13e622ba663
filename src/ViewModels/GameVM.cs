/*
 * Wraps one SweeperGame for data binding. CreateNewGame builds a fresh game, and Level,
 * numberOfMines and RemainingLifes read and write straight through to it, so Game must be set
 * before any of them is used or a NullReferenceException follows. Replacing Game raises only the
 * Game notification, so bindings to the forwarded properties are not told.
 */
using Sweeper.Helper;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Sweeper.ViewModels
{
    public class GameVM : INotifyPropertyChanged
    {
        private SweeperGame game;

        public SweeperGame Game
        {
            get { return game; }
            set { 
                game = value;
                OnPropertyChanged(nameof(Game));
            }
        }

        /// <summary>
        /// The arguments are reordered for the constructor; by default a new game starts at level 1
        /// with 3 lives, 0 points and 1 bomb.
        /// </summary>
        public void CreateNewGame(int width, int height, int mines, GameModus modus, int level = 1, int remainingLifes = 3, int gamePoints = 0, int bombCtr = 1)
        {
            Game = new SweeperGame(width, height, mines, level, remainingLifes, gamePoints, modus, bombCtr);
        }

        /// <summary>
        /// Example: with BombCounter 0, an active bomb mode is switched off rather than toggled, so
        /// this method cannot turn it on without bombs left.
        /// </summary>
        public void ToggleBombButton()
        {
            if(Game.BombCounter > 0)
            {
                Game.IsBombModusActive = !Game.IsBombModusActive;
            }
            else
            {
                Game.IsBombModusActive = false;
            }
        }

        public int Level{
            get
            {
                return Game.Level;
            }
            set
            {
                Game.Level = value;
                OnPropertyChanged(nameof(Level));
            }
        }

        public int numberOfMines
        {
            get
            {
                return Game.numberOfMines;
            }
            set
            {
                Game.numberOfMines = value;
                OnPropertyChanged(nameof(numberOfMines));
            }
        }
      

        public int RemainingLifes
        {
            get
            {
                return Game.RemainingLifes;
            }
            set
            {
                Game.RemainingLifes = value;
                OnPropertyChanged(nameof(RemainingLifes));
            }
        }

        // Wenn false, dann ist die Animation deaktiviert
        public bool IsBackgroundAnimationEnabled {
            // Read from App.Settings on each get, and this class raises no change for it, so a
            // binding sees a new value only when it reads again.
            get
            {
                return App.Settings.IsGameBackgroundAnimated;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged([CallerMemberName] string name = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

    }
}
