namespace LanbeVex.Classes
{
    /// <summary>
    /// One performer's result: Points from the A..D buttons, Buzzes counted, Score the total, and
    /// what each judge gave.
    /// </summary>
    public class Statistics
    {
        public string PerformedName { get; set; }
        public int Points { get; set; }
        public int Buzzes { get; set; }
        public int Score { get; set; }
        public SerializableDictionary<int, JudgeScore> ScorePerJudge { get; set; } = new SerializableDictionary<int, JudgeScore>();

        /// <summary>
        /// Orders by Score, highest first.
        /// </summary>
        public static int ComparePlayerScore(Statistics x, Statistics y)
        {
            return y.Score.CompareTo(x.Score);
        }
    }
}
