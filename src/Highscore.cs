using System.Collections.Generic;

namespace Sweeper
{
    /// <summary>
    /// One entry of a high score list, stored on the device and as a GameScore object online.
    /// </summary>
    public class Highscore
    {
        public string Username { get; set; }
        public int Score { get; set; }
        /// <summary>
        /// The GameModus name, e.g. "Mini".
        /// </summary>
        public string Modus { get; set; }
        public int Rank { get; set; }
    }

    /// <summary>
    /// The answer of the online list: its objects come in "results".
    /// </summary>
    public class AllHighscores
    {
        public List<Highscore> Results { get; set; }
    }
}
