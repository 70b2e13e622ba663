using Sweeper.Backend;
using Sweeper.Models;
using Sweeper.Pages;
using Xamarin.Forms;

namespace Sweeper
{
    public partial class App : Application
    {
        public static Settings Settings { get; } = new Settings();
        public static BackendManager BackendManager { get; } = new BackendManager();

        /// <summary>
        /// Height of a tile, taken from the last tapped ZoneView; the board scrolls by it.
        /// </summary>
        public static double viewZoneHeight;

        public App()
        {
            InitializeComponent();

            MainPage = new NavigationPage(new StartPage())
            {
                BarBackgroundColor = Color.Black,
                BarTextColor = Color.White
            };
        }
    }
}
