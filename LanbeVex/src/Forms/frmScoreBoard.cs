using System;
using System.Collections.Generic;
using System.Drawing;
using DigiUserControls;

namespace LanbeVex.Forms
{
    /// <summary>
    /// The judges' board for trivia pads: one card per judge with the score that judge gave, the
    /// highest card(s) blinking, and the total, the point values and the time left.
    /// </summary>
    public partial class frmScoreBoard : frmParent
    {
        #region Class Data Members

        static frmScoreBoard _Instance = null;

        /// <summary>
        /// A closed board is disposed, so a new one is built in its place.
        /// </summary>
        public static frmScoreBoard Instance
        {
            get
            {
                if (_Instance == null || _Instance.IsDisposed)
                {
                    _Instance = new frmScoreBoard();
                }

                return _Instance;
            }
        }

        /// <summary>
        /// The demo notice of the first board, the one the program's demo timer shows and hides;
        /// the notice of every later board follows it.
        /// </summary>
        static FormTools.Components.GSharpLabel firstDemoDeterrent = null;

        /// <summary>
        /// Scores given so far, by judge number; only these cards take part in the highlight.
        /// </summary>
        Dictionary<string, int> scores = new Dictionary<string, int>();

        #endregion

        #region Class Constructors/Destructors

        private frmScoreBoard()
        {
            InitializeComponent();

            if (firstDemoDeterrent == null)
            {
                firstDemoDeterrent = lblDemoDeterrent;
                firstDemoDeterrent.VisibleChanged += firstDemoDeterrent_VisibleChanged;
            }
        }

        #endregion

        #region Class Properties

        public int TotalCards
        {
            get { return ucScoreBoard1.TotalCards; }
            set
            {
                ucScoreBoard1.TotalCards = value;
                scores.Clear();

                // A card blinks between its own colours and these while it holds the highest
                // score.
                for (int i = 1; i <= ucScoreBoard1.TotalCards; i++)
                {
                    UCCard card = ucScoreBoard1.GetCardById(i.ToString());
                    card.BlinkFrequency = 400;
                    card.StartColor = Color.DarkGreen;
                    card.EndColor = Color.LimeGreen;
                }
            }
        }

        #endregion

        #region Class Methods

        public void SetScore(string judgeId, string score)
        {
            UCCard card = ucScoreBoard1.GetCardById(judgeId);
            int value;

            // A board built after the last one was closed has no cards until TotalCards is set.
            if (card == null)
                return;

            card.Score = score;
            if (int.TryParse(score, out value))
                scores[judgeId] = value;

            int highest = int.MinValue;
            foreach (int given in scores.Values)
                highest = Math.Max(highest, given);

            foreach (KeyValuePair<string, int> given in scores)
                ucScoreBoard1.GetCardById(given.Key).HighlightHighest(given.Value == highest);
        }

        public void SetPerformerName(string name)
        {
            lblSBTitle.Text = "Score For " + name;
        }

        private static void firstDemoDeterrent_VisibleChanged(object sender, EventArgs e)
        {
            if (_Instance != null && !_Instance.IsDisposed && _Instance.lblDemoDeterrent != firstDemoDeterrent)
                _Instance.lblDemoDeterrent.Visible = firstDemoDeterrent.Visible;
        }

        #endregion
    }
}
