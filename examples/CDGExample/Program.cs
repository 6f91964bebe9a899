using System;
using System.Windows.Forms;

// Opens the karaoke player window on the .cdg, .mp3 or .zip given on the command line.
static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: CDGExample.exe <song.CDG | song.MP3 | song.zip>");
            return 1;
        }
        Application.EnableVisualStyles();
        MP3GPlayer.Form1 player = new MP3GPlayer.Form1();
        player.Shown += (sender, e) => player.Play(args[0]);
        Application.Run(player);
        return 0;
    }
}
