/*
 * Confirmation dialog asking whether to declare a winner while performers are still queued.
 * Callers obtain it through GetInstance and read its DialogResult: Yes comes from the Ok button or
 * the Y key, and No comes from Cancel or the N key. At most one instance is held at a time, in a
 * static field that Dispose clears.
 */
using System;
using System.Windows.Forms;

namespace LanbeVex.Forms
{
    public partial class frmDeclareWinner : frmParent
    {
        #region Fields

        /// <summary>
        /// Shared instance. It is null until the first GetInstance call and again after Dispose,
        /// which lets a closed and disposed form be rebuilt on the next request.
        /// </summary>
        static frmDeclareWinner frm;
        #endregion

        #region Constructors

        //---------------------------------------------------------------------- 
        protected frmDeclareWinner()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        //---------------------------------------------------------------------- 
        public static frmDeclareWinner GetInstance()
        {
            if (frm == null)
                frm = new frmDeclareWinner();

            return frm;
        }

        //---------------------------------------------------------------------- 
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Set explicitly because this handler is also called from the Y key, where no button
            // click applies the button's own DialogResult.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        //---------------------------------------------------------------------- 
        private void btnNo_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        //---------------------------------------------------------------------- 
        private void frmDeclareWinner_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is enabled, so these keys reach the form even while a button has focus.
            if (e.KeyCode == Keys.Y)
            {
                btnOk_Click(sender, e);
            }
            else if (e.KeyCode == Keys.N)
            {
                btnNo_Click(sender, e);
            }
        }

        //---------------------------------------------------------------------- 
        protected override void Dispose(bool disposing)
        {
            // Cleared before base disposal so that GetInstance never returns a disposed form.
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
