namespace LanbeVex.Classes
{
    /// <summary>
    /// One entry of the performer list as saved to file.
    /// </summary>
    public class Performers
    {
        public string PlayerName { get; set; }
        public string MediaPath { get; set; }
    }
}
