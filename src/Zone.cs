using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Sweeper
{
    /// <summary>
    /// One tile of the board, bound by a ZoneView; what a tap does is decided by its game.
    /// </summary>
    public class Zone : INotifyPropertyChanged
    {
        private static readonly Random random = new Random();
        private SweeperGame game;
        public int row;
        public int column;

        public Zone(SweeperGame game, int row, int column)
        {
            this.game = game;
            this.row = row;
            this.column = column;
            // Only shown if the zone holds a monster.
            monsterImageSource = ImageSource.FromResource("Sweeper.ImagesPCL.monster" + random.Next(1, 31) + ".png", typeof(Zone).Assembly);
        }

        /// <summary>
        /// True when a monster hides in this zone.
        /// </summary>
        public bool state { get; set; }

        /// <summary>
        /// How many of the up to 8 neighbours hold a monster.
        /// </summary>
        public int zoneValue { get; set; }

        public string num_txt => zoneValue.ToString();

        public ImageSource monsterImageSource { get; }

        private bool _num_txt_visible;
        public bool num_txt_visible
        {
            get { return _num_txt_visible; }
            set { _num_txt_visible = value; OnPropertyChanged(); }
        }

        private Color _backgroundColor = Color.Transparent;
        public Color backgroundColor
        {
            get { return _backgroundColor; }
            set { _backgroundColor = value; OnPropertyChanged(); }
        }

        private bool _bomb_mc_visible;
        public bool bomb_mc_visible
        {
            get { return _bomb_mc_visible; }
            set { _bomb_mc_visible = value; OnPropertyChanged(); }
        }

        // Covered until uncovered; the ZoneView flips the tile when this turns false.
        private bool _block_mc_visible = true;
        public bool block_mc_visible
        {
            get { return _block_mc_visible; }
            set { _block_mc_visible = value; OnPropertyChanged(); }
        }

        private bool _marked;
        public bool marked
        {
            get { return _marked; }
            set { _marked = value; OnPropertyChanged(); }
        }

        public Task ZoneTapped()
        {
            return game.OpenZone(this);
        }

        /// <summary>
        /// Sets or clears the flag of a covered zone.
        /// </summary>
        public void LockZone()
        {
            if (block_mc_visible)
                marked = !marked;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged([CallerMemberName] string name = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
