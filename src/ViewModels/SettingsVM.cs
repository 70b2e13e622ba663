/*
 * Exposes the app's stored settings for binding. Each property reads and writes App.Settings
 * directly and raises its change, so values live outside this view model and are shared with other
 * views, such as the background animation flag that GameVM reads. ToggleLanguage switches the
 * resource culture and rebuilds the main page.
 */
using System.ComponentModel;
using System.Globalization;
using Xamarin.Essentials;
using Xamarin.Forms;
using Sweeper.Resources;
using Sweeper.Pages;

namespace Sweeper.ViewModels
{
    public class SettingsVM : INotifyPropertyChanged
    {
        /// <summary>
        /// Built once per instance from the version the running app reports.
        /// </summary>
        private string appVersionText = "App Version " + AppInfo.VersionString;

        public bool IsVibrationEnabled
        {
            get
            {
                return App.Settings.IsVibrationEnabled;
            }
            set
            {
               
                App.Settings.IsVibrationEnabled = value;
                OnPropertyChanged(nameof(IsVibrationEnabled));
            }
        }

        public string Username
        {
            get
            {
                return App.Settings.Username;
            }
            set
            {
                App.Settings.Username = value;
                OnPropertyChanged(nameof(Username));
            }
        }

        public int PlayedGames
        {
            get
            {
                return App.Settings.PlayedGames;
            }
            set
            {
                App.Settings.PlayedGames = value;
                OnPropertyChanged(nameof(PlayedGames));
            }
        }

        public bool IsBackgroundAnimationEnabled
        {
            get
            {
                return App.Settings.IsGameBackgroundAnimated;
            }
            set
            {
                App.Settings.IsGameBackgroundAnimated = value;
                OnPropertyChanged(nameof(IsBackgroundAnimationEnabled));
            }
        }

        public string AppVersionText => appVersionText;


        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Static, so the alternation is shared by every instance; it starts false, so the first
        /// call selects en-US and the next de-DE, whatever culture was active before.
        /// </summary>
        private static bool langToggle = false;
        public void ToggleLanguage()
        {
            if (langToggle)
                AppResources.Culture = new CultureInfo("de-DE");
            else
                AppResources.Culture = new CultureInfo("en-US");
            langToggle = !langToggle;

            // The root page is replaced so pages are created again and pick up texts in the new
            // culture; the previous navigation stack is dropped.
            Application.Current.MainPage = new NavigationPage(new StartPage())
            {
                BarBackgroundColor = Color.Black,
                BarTextColor = Color.White
            };
        }

        
    }

}
