using System.Collections.Generic;

namespace LanbeVex.Classes
{
    /// <summary>
    /// What is saved when the program closes and restored when it starts: the scoring values,
    /// judges, vote time, quick text and its font, mode, performer list and scores.
    /// </summary>
    public class GameStatus
    {
        public int A { get; set; }
        public int B { get; set; }
        public int C { get; set; }
        public int D { get; set; }
        public int Buzz { get; set; }
        public int BuzzStopPerformance { get; set; }
        public int TotalJudges { get; set; }
        /// <summary>
        /// Index of the chosen post-performance vote time.
        /// </summary>
        public int postPerformanceVoteTime { get; set; }
        public string QuickTestNotes { get; set; }
        public FontSettings FontSettings { get; set; } = new FontSettings();
        public bool TriviaCubes { get; set; }
        public List<Performers> PlayerList { get; set; }
        public List<Statistics> PlayersScore { get; set; }

        public GameStatus()
        {
            PlayersScore = new List<Statistics>();
        }
    }
}
