using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LanbeVex.Forms
{
    /// <summary>
    /// The judges' board for trivia cubes: one X for each strike allowed, shown as strikes come in,
    /// and the total left.
    /// </summary>
    public partial class frmResultBoard : frmParent
    {
        #region Class Data Members

        static frmResultBoard _Instance = null;

        /// <summary>
        /// A closed board is disposed, so a new one is built in its place.
        /// </summary>
        public static frmResultBoard Instance
        {
            get
            {
                if (_Instance == null || _Instance.IsDisposed)
                {
                    _Instance = new frmResultBoard();
                }

                return _Instance;
            }
        }

        /// <summary>
        /// The demo notice of the first board, the one the program's demo timer shows and hides;
        /// the notice of every later board follows it.
        /// </summary>
        static FormTools.Components.GSharpLabel firstDemoDeterrent = null;

        List<Label> crossObjects = new List<Label>();

        #endregion

        #region Class Constructors/Destructors

        private frmResultBoard()
        {
            InitializeComponent();

            if (firstDemoDeterrent == null)
            {
                firstDemoDeterrent = lblDemoDeterrent;
                firstDemoDeterrent.VisibleChanged += firstDemoDeterrent_VisibleChanged;
            }
        }

        #endregion

        #region Class Methods

        /// <summary>
        /// Lays out totalBuzz hidden X's in a row, replacing any earlier ones.
        /// </summary>
        public void PopulateCrossObjects(int totalBuzz)
        {
            tblPnlCross.Controls.Clear();
            foreach (Label cross in crossObjects)
                cross.Dispose();
            crossObjects.Clear();

            tblPnlCross.ColumnStyles.Clear();
            tblPnlCross.ColumnCount = totalBuzz;
            for (int i = 0; i < totalBuzz; i++)
            {
                var cross = new DigiUserControls.LabelAutoSizeFont();
                cross.Dock = DockStyle.Fill;
                cross.Font = new Font("Arial", 72F, FontStyle.Bold);
                cross.ForeColor = Color.Red;
                cross.Text = "X";
                cross.TextAlign = ContentAlignment.MiddleCenter;
                cross.Visible = false;

                tblPnlCross.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / totalBuzz));
                tblPnlCross.Controls.Add(cross, i, 0);
                crossObjects.Add(cross);
            }
        }

        /// <summary>
        /// Shows the count-th X (1 for the first); called with the strike count after a strike.
        /// </summary>
        public void ShowX(int count)
        {
            if (count >= 1 && count <= crossObjects.Count)
                crossObjects[count - 1].Visible = true;
        }

        /// <summary>
        /// Hides the X after the first count; called with the strike count left after an undo.
        /// </summary>
        public void HideX(int count)
        {
            if (count >= 0 && count < crossObjects.Count)
                crossObjects[count].Visible = false;
        }

        public void SetPerformerName(string name)
        {
            lblPerformerName.Text = name;
        }

        private static void firstDemoDeterrent_VisibleChanged(object sender, EventArgs e)
        {
            if (_Instance != null && !_Instance.IsDisposed && _Instance.lblDemoDeterrent != firstDemoDeterrent)
                _Instance.lblDemoDeterrent.Visible = firstDemoDeterrent.Visible;
        }

        #endregion
    }
}
