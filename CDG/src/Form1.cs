using CDG;
using System.Windows.Forms;

namespace MP3GPlayer
{
    public partial class Form1 : Form
    {
        private CDGPlayer cdgPlayer;

        /// <summary>
        /// The player window; the CDGPlayer has to be given a PictureBox and, if wanted, labels to
        /// draw into.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            cdgPlayer = new CDGPlayer(pbxDisplay, lblElapsed, lblDuration);
        }

        /// <summary>
        /// Plays a .cdg, .mp3 or .zip karaoke file in this window.
        /// </summary>
        public void Play(string fileName)
        {
            cdgPlayer.Play(fileName, this.Handle);
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            cdgPlayer.Stop();
        }
    }
}
