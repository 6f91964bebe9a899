using System.Drawing;
using System.Windows.Forms;

namespace LanbeVex.Forms
{
    /// <summary>
    /// The performance window: the performer's media, name, the next performer, the time left, the
    /// score and the strikes given so far.
    /// </summary>
    public partial class MediaForm : Form
    {
        #region Fields

        private string mediaFile;
        private MP3GPlayer.Form1 karaokePlayer;
        private AxWMPLib.AxWindowsMediaPlayer mediaPlayer;
        private int strikes;
        #endregion

        #region Constructors

        //---------------------------------------------------------------------- 
        public MediaForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        //---------------------------------------------------------------------- 
        public void SetPlayerName(string name)
        {
            lblPlayerName.Text = name;
        }

        //---------------------------------------------------------------------- 
        public void SetNextPerformerName(string name)
        {
            lblNextPerformer.Text = "Next: " + name;
        }

        //---------------------------------------------------------------------- 
        /// <summary>
        /// Puts the file in the player area; kind is "Image", "Karaoke" (.zip or .cdg),
        /// "AudioVideo" or "NonMedia" (no file: the performer's name is shown instead).
        /// </summary>
        public void SetFile(string path, string kind)
        {
            mediaFile = path;

            switch (kind)
            {
                case "Image":
                    pbxImage.Image = Image.FromFile(path);
                    pbxImage.Visible = true;
                    break;
                case "Karaoke":
                    karaokePlayer = new MP3GPlayer.Form1();
                    karaokePlayer.TopLevel = false;
                    karaokePlayer.FormBorderStyle = FormBorderStyle.None;
                    karaokePlayer.Dock = DockStyle.Fill;
                    pnlPlayer.Controls.Add(karaokePlayer);
                    karaokePlayer.Show();
                    break;
                case "AudioVideo":
                    mediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
                    mediaPlayer.Dock = DockStyle.Fill;
                    mediaPlayer.Font = lblNextPerformer.Font;
                    mediaPlayer.URL = path;
                    pnlPlayer.Controls.Add(mediaPlayer);
                    break;
                default:
                    lblNoMedia.Text = lblPlayerName.Text;
                    lblNoMedia.Visible = true;
                    break;
            }
        }

        //---------------------------------------------------------------------- 
        public void PlayMedia()
        {
            Show();

            if (karaokePlayer != null)
                karaokePlayer.Play(mediaFile);
            else if (mediaPlayer != null)
                mediaPlayer.Ctlcontrols.play();
        }

        //---------------------------------------------------------------------- 
        /// <summary>
        /// Stops the player; the karaoke player stops when its window closes. The form itself stays
        /// open for the caller to close.
        /// </summary>
        public void StopMedia()
        {
            if (karaokePlayer != null)
            {
                karaokePlayer.Close();
                karaokePlayer = null;
            }

            if (mediaPlayer != null)
                mediaPlayer.Ctlcontrols.stop();
        }

        //---------------------------------------------------------------------- 
        public void SetTime(string time)
        {
            lblTime.Text = time;
        }

        //---------------------------------------------------------------------- 
        public void SetScore(string score)
        {
            lblScore.Text = "Score: " + score;
        }

        //---------------------------------------------------------------------- 
        public void AddStrike()
        {
            strikes++;
            lblStrikes.Text = new string('X', strikes);
        }

        //---------------------------------------------------------------------- 
        public void RemoveStrike()
        {
            if (strikes > 0)
                strikes--;
            lblStrikes.Text = new string('X', strikes);
        }

        //---------------------------------------------------------------------- 
        private void MediaForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the window by hand stops the player as well.
            StopMedia();
        }

        #endregion
    }
}
