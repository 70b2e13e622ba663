/*
 * Loads a ranked highscore list for one game mode, from the backend or from local storage, and
 * exposes it with a refreshing flag. The constructor picks the mode index and starts a refresh.
 * RefreshHighscoreList, also reached through RefreshCommand, reads LocationIndex and ModusIndex
 * and cancels any earlier web request. It then fetches the list, which AddRanksToHighscoreList
 * sorts and numbers. The CancellationTokenSource field carries over between refreshes so each one
 * can cancel the request before it.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Sweeper.Helper;
using System;
using System.Linq;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Windows.Input;
using System.Net.Http;
using System.Threading;

namespace Sweeper.ViewModels
{
    public class HighscoreVM : INotifyPropertyChanged
    {
        private int modusIndex;
        private int locationIndex;
        private CancellationTokenSource cts;
        private ObservableCollection<Highscore> highscoreList = new ObservableCollection<Highscore>();

        public HighscoreVM(GameModus modus)
        {
            switch (modus)
            {
                case GameModus.Mini:
                    ModusIndex = 0;
                    break;
                case GameModus.Middle:
                    ModusIndex = 1;
                    break;
                case GameModus.Mega:
                    ModusIndex = 2;
                    break;

                default:
                    ModusIndex = 0;
                    break;
            }

            // The task is discarded, so the constructor returns at once and HighscoreList stays
            // empty until the load finishes.
            _ = Task.Run(async () => await RefreshHighscoreList());
        }

        public ObservableCollection<Highscore> HighscoreList
        {
            get { return highscoreList; }
            set
            {
                highscoreList = value;
                OnPropertyChanged(nameof(HighscoreList));
            }
        }
    
        public int ModusIndex
        {
            get { return modusIndex; }
            set
            {
                modusIndex = value;
                OnPropertyChanged(nameof(ModusIndex));
            }
        }

        public int LocationIndex 
        {
            get { return locationIndex; }
            set
            {
                locationIndex = value;
                OnPropertyChanged(nameof(LocationIndex));
            }
        }

        public async Task RefreshHighscoreList()
        {
            IsRefreshing = true;                
            CancelHttpClient();                 // Laufende Anforderungen werden abgebrochen

            // Testen ob Global bzw. Lokal
            Enum.TryParse(LocationIndex.ToString(), out ScoreBoardLocations location);

            // A numeric string is parsed by enum value, so index 0 becomes the member whose value
            // is 0; an index with no member gives an undefined value that matches neither case,
            // and nothing is loaded.
            switch (location)
            {
                case ScoreBoardLocations.Global:
                    await RefreshGlobalHighscoreList();
                    break;

                case ScoreBoardLocations.Local:
                    await RefreshLocalHighscoreList();
                    break;
            }
            IsRefreshing = false;
        }


        private async Task RefreshGlobalHighscoreList()
        {
            try
            {
                // ModusIndex is turned back into a GameModus by numeric value, so the 0, 1, 2 set
                // in the constructor must match the enum's values.
                Enum.TryParse(modusIndex.ToString(), out GameModus modus);

                // Stored so the next CancelHttpClient can stop this request.
                cts = new CancellationTokenSource();

                HttpResponseMessage response = await App.BackendManager.GetHighscoreList(modus, cts.Token);

                // A null response leaves the previous list in place, and any exception, a
                // cancellation included, is swallowed the same way.
                if (response != null)
                {
                    string body = await response.Content.ReadAsStringAsync();
                    AllHighscores allHighscores = JsonConvert.DeserializeObject<AllHighscores>(body);
                    HighscoreList = new ObservableCollection<Highscore>(allHighscores.Results);
                    AddRanksToHighscoreList();
                }
            }
            catch (Exception)
            {
                //Fehlerausgabe: zb wenn man die Seite ohne Internet aufruft
            }
        }

        private async Task RefreshLocalHighscoreList()
        {
            await Task.Delay(300);    // Lange Dauert es nicht bis die Liste abgeladen wurde, deswegen muss min. 0.3 Sekunden gewartet werden.

            Enum.TryParse(modusIndex.ToString(), out GameModus modus);
            // Entries are matched on the mode's name as text, such as "Mini", not on its index.
            IEnumerable<Highscore> lokalHighscoreList = EasyStorage.LoadHighscoreList().Where(i => i.Modus.Equals(modus.ToString()));
            HighscoreList = new ObservableCollection<Highscore>(lokalHighscoreList);

            AddRanksToHighscoreList();
        }

        private void AddRanksToHighscoreList()
        {
            int i = 1;
            // Sorting is stable, so equal scores keep their stored order and still get distinct
            // ranks: scores 50, 80, 80 become 80 rank 1, 80 rank 2, 50 rank 3.
            var list = HighscoreList.OrderByDescending(h => h.Score).ToList();

            foreach (var item in list)
            {
                item.Rank = i;
                i++;
            }

            // The items are renumbered in place, then wrapped in a new collection so bindings
            // receive the sorted order through the HighscoreList notification.
            HighscoreList = new ObservableCollection<Highscore>(list);
        }


        private bool _isRefreshing;
        public bool IsRefreshing
        {
            get { return _isRefreshing; }
            set
            {
                _isRefreshing = value;
                OnPropertyChanged(nameof(IsRefreshing));
            }
        }

       public ICommand RefreshCommand =>
            new Command(async () => await RefreshHighscoreList());

        private void CancelHttpClient()
        {
            // Skipped before the first global load, while cts is still null, and when the request
            // was already cancelled.
            if(cts != null && !cts.IsCancellationRequested)
            {
                cts.Cancel();                       // Laufende Anforderung wird abgebrochen
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
