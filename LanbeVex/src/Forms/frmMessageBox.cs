namespace LanbeVex.Forms
{
    /// <summary>
    /// A Yes/No question: the winner question's dialog, with the message the caller puts in lblMsg.
    /// </summary>
    public class frmMessageBox : frmDeclareWinner
    {
        #region Fields

        static frmMessageBox frm;
        #endregion

        #region Constructors

        //---------------------------------------------------------------------- 
        private frmMessageBox()
        {
        }

        #endregion

        #region Methods

        //---------------------------------------------------------------------- 
        public static new frmMessageBox GetInstance()
        {
            if (frm == null || frm.IsDisposed)
                frm = new frmMessageBox();

            return frm;
        }

        #endregion
    }
}
