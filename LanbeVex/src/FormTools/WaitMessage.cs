using System.Drawing;
using System.Windows.Forms;

namespace FormTools.Windows
{
    /// <summary>
    /// A small borderless window showing a line of text while something loads.
    /// </summary>
    public class WaitMessage : Form
    {
        private static WaitMessage _Instance = null;

        public static WaitMessage Instance
        {
            get
            {
                // A closed window is disposed, so a new one is built in its place.
                return null == _Instance || _Instance.IsDisposed ? _Instance = new WaitMessage() : _Instance;
            }
        }

        private Label lblText;

        private WaitMessage()
        {
            lblText = new Label();
            lblText.Dock = DockStyle.Fill;
            lblText.TextAlign = ContentAlignment.MiddleCenter;
            lblText.Font = new Font("Calibri", 14.25F, FontStyle.Bold);
            lblText.BorderStyle = BorderStyle.FixedSingle;

            Controls.Add(lblText);
            ClientSize = new Size(320, 80);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
        }

        public void SetText(string text)
        {
            lblText.Text = text;
        }

        /// <summary>
        /// Paints at once: the thread that shows it goes on loading without handling messages.
        /// </summary>
        public new void Show()
        {
            base.Show();
            Application.DoEvents();
        }
    }
}
