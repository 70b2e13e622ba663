/*
 * Wraps persistent key-value preferences as typed properties. Each getter reads its key with a
 * default, and each setter writes only when the new value differs from the stored one.
 */
using Xamarin.Essentials;

namespace Sweeper.Models
{
    public class Settings
    {
        // ********** SETTINGS

        private const string VibrationKey = "vibration_active_key";
        /// <summary>
        /// Keys must stay stable: renaming one leaves the old stored value unread, and the getter
        /// falls back to its default.
        /// </summary>
        private const string UsernameKey = "username_key";
        private const string GamesKey = "playedgames_key";
        private const string gameBackgroundGifKey = "gameBackgroundGif_key";

        public bool IsVibrationEnabled
        {
            // Defaults to true, so vibration is on until it is turned off.
            get => Preferences.Get(VibrationKey, true);
            set
            {
                // Reads the stored value first, so setting the same value skips the write.
                if (IsVibrationEnabled != value)
                    Preferences.Set(VibrationKey, value);
            }
        }

        public string Username
        {
            get => Preferences.Get(UsernameKey, string.Empty); 
            set
            {
                if (Username != value)
                    Preferences.Set(UsernameKey, value);
            }
        }

        public int PlayedGames
        {
            // Yields 0 when nothing has been stored yet, for example after app data is cleared.
            get => Preferences.Get(GamesKey, 0);
            set
            {
                if (PlayedGames != value)
                    Preferences.Set(GamesKey, value);
            }
        }

        public bool IsGameBackgroundAnimated
        {
            // Also defaults to true, so the animated background is on until it is turned off.
            get => Preferences.Get(gameBackgroundGifKey, true);
            set
            {
                if (IsGameBackgroundAnimated != value)
                    Preferences.Set(gameBackgroundGifKey, value);
            }
        }
    }
}
