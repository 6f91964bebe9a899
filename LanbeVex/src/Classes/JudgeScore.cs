/*
 * Pairs a judge's id with the score that judge gave.
 */
namespace LanbeVex.Classes
{
    public class JudgeScore
    {
        public int JudgeId { get; set; }
        public int ScoreGiven { get; set; }
    }
}
