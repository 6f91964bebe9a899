using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LanbeVex.Forms
{
    /// <summary>
    /// The tie screen: animated text saying the top scores are level. A click or any key closes it.
    /// </summary>
    public partial class frmFlashPlayer : Form
    {
        #region Fields

        static frmFlashPlayer frm;
        #endregion

        #region Constructors

        //---------------------------------------------------------------------- 
        protected frmFlashPlayer()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        //---------------------------------------------------------------------- 
        /// <summary>
        /// A closed screen is disposed, so a new one is built in its place.
        /// </summary>
        public static frmFlashPlayer GetInstance()
        {
            if (frm == null || frm.IsDisposed)
                frm = new frmFlashPlayer();

            return frm;
        }

        //---------------------------------------------------------------------- 
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The colours move one place along the text on every tick, and the glow swells and
            // shrinks.
            Color[] colors = lblFlash.ForeColorBlend.iColor;
            lblFlash.ForeColorBlend.iColor = colors.Skip(1).Concat(colors.Take(1)).ToArray();
            lblFlash.Glow = lblFlash.Glow >= 20 ? 8 : lblFlash.Glow + 4;
            lblFlash.Invalidate();
        }

        //---------------------------------------------------------------------- 
        private void frmFlashPlayer_Close(object sender, EventArgs e)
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
