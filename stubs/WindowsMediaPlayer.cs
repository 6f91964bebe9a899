// Stand-in for the Windows Media Player ActiveX control (AxWMPLib.AxWindowsMediaPlayer and the
// WMPLib controls interface behind its Ctlcontrols). Nothing is decoded or played: the control
// keeps the file given as URL and shows its name and whether it is playing or stopped.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WMPLib
{
    public interface IWMPControls
    {
        void play();
        void stop();
    }
}

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control
    {
        private string url = "";
        private bool playing;

        public AxWindowsMediaPlayer()
        {
            Ctlcontrols = new PlayerControls(this);
            BackColor = Color.Black;
            ForeColor = Color.White;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// The file to play; setting it stops whatever was playing.
        /// </summary>
        public string URL
        {
            get { return url; }
            set { url = value ?? ""; playing = false; Invalidate(); }
        }

        public WMPLib.IWMPControls Ctlcontrols { get; private set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string state = playing ? "Playing" : "Stopped";
            TextRenderer.DrawText(e.Graphics, Path.GetFileName(url) + Environment.NewLine + state, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }

        private class PlayerControls : WMPLib.IWMPControls
        {
            private readonly AxWindowsMediaPlayer player;

            public PlayerControls(AxWindowsMediaPlayer player)
            {
                this.player = player;
            }

            public void play()
            {
                // With no file there is nothing to play.
                player.playing = player.url.Length > 0;
                player.Invalidate();
            }

            public void stop()
            {
                player.playing = false;
                player.Invalidate();
            }
        }
    }
}
