using System;
using System.Windows.Forms;

namespace LanbeVex.Forms
{
    public partial class frmPerformerName : frmParent
    {
        #region Fields

        /// <summary>
        /// Single shared instance, created on the first GetInstance call and cleared again in
        /// Dispose.
        /// </summary>
        static frmPerformerName frm;
        #endregion

        #region Constructors

        //---------------------------------------------------------------------- 
        private frmPerformerName()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        //---------------------------------------------------------------------- 
        public static frmPerformerName GetInstance()
        {
            if (frm == null)
                frm = new frmPerformerName();

            return frm;
        }

        //---------------------------------------------------------------------- 
        private void btnOk_Click(object sender, EventArgs e)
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
        private void frmPerformerName_Shown(object sender, EventArgs e)
        {
            // The form is reused, so the name typed last time is cleared.
            txtName.Clear();
            txtName.Focus();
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
