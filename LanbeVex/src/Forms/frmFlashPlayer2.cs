using System;

namespace LanbeVex.Forms
{
    /// <summary>
    /// The winner screen: the tie screen's animated text, saying the winner's name. A click or any
    /// key closes it.
    /// </summary>
    public class frmFlashPlayer2 : frmFlashPlayer
    {
        #region Fields

        static frmFlashPlayer2 frm;
        string winnerName;
        #endregion

        #region Constructors

        //---------------------------------------------------------------------- 
        private frmFlashPlayer2()
        {
            this.Name = "frmFlashPlayer2";
        }

        #endregion

        #region Methods

        //---------------------------------------------------------------------- 
        /// <summary>
        /// A closed screen is disposed, so a new one is built in its place.
        /// </summary>
        public static new frmFlashPlayer2 GetInstance()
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
                lblFlash.Text = "And the winner is" + Environment.NewLine + value;
            }
        }

        #endregion
    }
}
