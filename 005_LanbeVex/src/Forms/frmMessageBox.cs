using System;
using System.Windows.Forms;

namespace LanbeVex.Forms
{
    public partial class frmMessageBox : frmParent
    {
        #region Fields

        /// <summary>
        /// Single shared instance, created on the first GetInstance call and cleared again in
        /// Dispose.
        /// </summary>
        static frmMessageBox frm;
        #endregion

        #region Constructors

        //---------------------------------------------------------------------- 
        private frmMessageBox()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        //---------------------------------------------------------------------- 
        public static frmMessageBox GetInstance()
        {
            if (frm == null)
                frm = new frmMessageBox();

            return frm;
        }

        //---------------------------------------------------------------------- 
        private void btnYes_Click(object sender, EventArgs e)
        {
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
        private void frmMessageBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Y)
            {
                btnYes_Click(sender, e);
            }
            else if (e.KeyCode == Keys.N)
            {
                btnNo_Click(sender, e);
            }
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
