using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Sweeper.Helper
{
    /// <summary>
    /// in den android Settings des Devices können die App-Daten gelöscht werden, 
    /// damit gehen dann auch die Highscores etc. verloren
    /// </summary>
    public class EasyStorage
    {
        /// <summary>
        /// The key in App.Current.Properties that holds the JSON array of all modes.
        /// </summary>
        private static string HighscorePath = "HighscorePath";

        //save the whole highscorelist
        public static void SaveHighscoreList(List<Highscore> list)
        {
            // Each mode keeps only its own top ten, so one mode's scores never displace another's.
            var miniList = prepareList(list, GameModus.Mini);
            var middleList = prepareList(list, GameModus.Middle);
            var megaList = prepareList(list, GameModus.Mega);

            //set the lists in the app properties
            var saveList = miniList.Concat(middleList).Concat(megaList);
            // Serialized as a single flat array; the modes are told apart by each entry's Modus
            // string.
            string strResultJson = JsonConvert.SerializeObject(saveList);
            // Only updates the in-memory dictionary; persisting it depends on App.Current saving
            // its properties.
            SaveValue(HighscorePath, strResultJson);
        }

        //load the highscorelist
        public static List<Highscore> LoadHighscoreList()
        {
            string strResultJson = LoadValue(HighscorePath);

            // deserialize the stored list, else return a new one
            if (!string.IsNullOrWhiteSpace(strResultJson))
            {
                // An empty or whitespace value means nothing has been saved yet.
                return JsonConvert.DeserializeObject<List<Highscore>>(strResultJson);
            }
            else
            {
                return new List<Highscore>();
            }
        }

        //post highscores local

        public static void PostHighscoreLocal(Highscore score)
        {
            List<Highscore> scores = LoadHighscoreList();
            // The new score is added before trimming, so it survives only if it makes its mode's
            // top ten; for example, with ten stored scores and a new one, the lowest of the eleven
            // is dropped.
            scores.Add(score);
            SaveHighscoreList(scores);
        }

        /// <summary>
        /// Compares Modus to the enum name, so stored names must equal GameModus member names
        /// exactly.
        /// </summary>
        private static List<Highscore> prepareList(List<Highscore> list, GameModus modus)
        {
            //table containing only the selected gamemodus highscores orderby score as long
            var scoreList = list.Where(i => i.Modus.Equals(modus.ToString())).OrderByDescending(o => o.Score);

            //take the top ten scores and put back in a list
            return scoreList.Take(10).ToList();
        }

        // ***************************************
        // big helper functions 

        private static string LoadValue(string key)
        {
            // Returns null instead when the stored value is not a string.
            if (App.Current.Properties.ContainsKey(key))
            {
                return App.Current.Properties[key] as string;
            }
            else
            {
                return string.Empty;
            }
        }

        private static void SaveValue(string key, string value)
        {
            // Overwrites an existing key; Add alone would throw on a duplicate key.
            if (App.Current.Properties.ContainsKey(key))
            {
                App.Current.Properties[key] = value;
            }
            else
            {
                App.Current.Properties.Add(key, value);
            }
        }
    }
}
