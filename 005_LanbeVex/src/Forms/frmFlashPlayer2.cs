using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LanbeVex.Forms
{
    /// <summary>
    /// The winner screen: the winner's name in animated text. A click or any key closes it.
    /// </summary>
    public partial class frmFlashPlayer2 : Form
    {
        #region Fields

        static frmFlashPlayer2 frm;
        #endregion

        #region Constructors

        //---------------------------------------------------------------------- 
        private frmFlashPlayer2()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        //---------------------------------------------------------------------- 
        /// <summary>
        /// A closed screen is disposed, so a new one is built in its place.
        /// </summary>
        public static frmFlashPlayer2 GetInstance()
        {
            if (frm == null || frm.IsDisposed)
                frm = new frmFlashPlayer2();

            return frm;
        }

        //---------------------------------------------------------------------- 
        public string WinnerName
        {
            get { return winnerName; }
            set
            {
                winnerName = value;
                lblWinner.Text = "And the winner is" + Environment.NewLine + value;
            }
        }

        string winnerName;

        //---------------------------------------------------------------------- 
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The colours move one place along the text on every tick, and the glow swells and
            // shrinks.
            Color[] colors = lblWinner.ForeColorBlend.iColor;
            lblWinner.ForeColorBlend.iColor = colors.Skip(1).Concat(colors.Take(1)).ToArray();
            lblWinner.Glow = lblWinner.Glow >= 20 ? 8 : lblWinner.Glow + 4;
            lblWinner.Invalidate();
        }

        //---------------------------------------------------------------------- 
        private void frmFlashPlayer2_Close(object sender, EventArgs e)
        {
            this.Close();
        }

        //---------------------------------------------------------------------- 
        protected override void Dispose(bool disposing)
        {
            frm = null;
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
