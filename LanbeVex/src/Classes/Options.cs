namespace LanbeVex.Classes
{
    /// <summary>
    /// Settings shared by the windows while the program runs.
    /// </summary>
    public static class Options
    {
        public static FontSettings QFont { get; set; } = new FontSettings();
    }
}
