/*
 * Lays out UCCard score cards in a grid, keyed in cards by the decimal strings "1" to "N". Setting
 * TotalCards, which is capped at 50, disposes and recreates every card through SetCards.
 * AddupMorePlayers keeps existing cards and adds or removes the highest-numbered ones. Both paths
 * call AdjustBoardLayout, which uses SetMaxRC and GetRowsColumns to choose rows and columns; the
 * caller then fills the full rows in card order and puts any remainder in tblLastRow, a nested
 * one-row table spanning the bottom row. Card headers come from playerNames, falling back to
 * "Judge # " plus the number.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace DigiUserControls
{
    public class UCScoreBoard : UserControl
    {
        TableLayoutPanel tblPnlPocketContainer;
        /// <summary>
        /// Maps the card number as a string to its card. Every placement loop looks cards up by
        /// playerInd.ToString() counting from 1, so the keys are expected to run contiguously from
        /// "1".
        /// </summary>
        Dictionary<string, UCCard> cards;
        Dictionary<string, string> playerNames;
        /// <summary>
        /// Reused across layouts. AdjustBoardLayout clears its styles each time, so a non-zero
        /// ColumnStyles.Count afterwards is the signal that a partial last row exists.
        /// </summary>
        TableLayoutPanel tblLastRow;
        public UCScoreBoard()
        {
            InitializeComponent();
            this.cards = new Dictionary<string, UCCard>();
            this.tblLastRow = new TableLayoutPanel();     
            this.playerNames = new Dictionary<string, string>();
        }

        /// <summary>
        /// Clears the playerNames dictionary in place and refills it with keys "1" to "25". A
        /// dictionary passed in through PlayerNames is therefore emptied and overwritten whenever
        /// SetCards runs.
        /// </summary>
        void PopulateJudges()
        {
            if (playerNames == null)
                playerNames = new Dictionary<string, string>();

            playerNames.Clear();
            
            for (int i = 1; i <= 25; i++)
            {
                playerNames.Add(i.ToString(), "Judge # " + i.ToString());
            }
        }

        /// <summary>
        /// Empty handler wired to Load; the board keeps the designer grid until TotalCards is set.
        /// </summary>
        void UCScoreBoard_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Row count for the grid. It starts at 8 and keeps its last value whenever SetMaxRC meets
        /// a count it does not list.
        /// </summary>
        int maxRC = 8;

        /// <summary>
        /// Picks the grid row count from totalCards. Values not listed, such as 0 and 42 to 45,
        /// keep the previous maxRC.
        /// </summary>
        void SetMaxRC()
        {
            switch (totalCards)
            {
                case 1:
                    maxRC = 1;
                    break;
                case 2:
                case 3:
                case 4:
                    maxRC = 2;
                    break;
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                    maxRC = 3;
                    break;
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                    maxRC = 4;
                    break;
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                case 29:
                case 30:
                    maxRC = 5;
                    break;
                case 31:
                case 32:
                case 33:
                case 34:
                case 35:
                case 36:
                case 37:
                case 38:
                case 39:
                case 40:
                case 41:
                case 46:
                    maxRC = 6;
                    break;
                case 42:
                case 43:
                case 44:
                case 45:
                    break;
                case 47:
                case 48:
                case 49:
                    maxRC = 7;
                    break;
                // For 50 cards, 5 rows makes GetRowsColumns grow columns to 10 (5 x 10 = 50),
                // giving no partial row.
                case 50:
                    maxRC = 5;
                    break;
            }
        }

        /// <summary>
        /// Rows are fixed at maxRC, and columns grow from the caller's starting value until rows
        /// times columns covers totalCards. Example: 7 cards give maxRC 3, and columns go 1, 2, 3
        /// (3 x 3 = 9 &gt;= 7), so the grid is 3 rows by 3 columns.
        /// </summary>
        void GetRowsColumns(ref int rows, ref int columns)
        {
            SetMaxRC();
            while (maxRC * columns < totalCards)
            {
                columns++;
            }

            rows = maxRC;
        }

        void AdjustBoardLayout()
        {
            // Clearing these first keeps ColumnStyles.Count at 0 when the cards divide evenly,
            // which SetCards and AddupMorePlayers read as having no last row.
            this.tblLastRow.Controls.Clear();
            this.tblLastRow.ColumnStyles.Clear();
            this.tblLastRow.RowStyles.Clear();

            int rows = 1, columns = 1;
            GetRowsColumns(ref rows, ref columns);

            this.tblPnlPocketContainer.RowCount = rows;
            this.tblPnlPocketContainer.ColumnCount = columns;

            this.tblPnlPocketContainer.RowStyles.Clear();
            this.tblPnlPocketContainer.ColumnStyles.Clear();

            for (int r = 0; r < rows; r++)
            {
                // Equal percentage heights, so 3 rows get 33.33% each.
                this.tblPnlPocketContainer.RowStyles.Add(new RowStyle(SizeType.Percent, ((float)100 / rows)));
            }
            for (int c = 0; c < columns; c++)
            {
                this.tblPnlPocketContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, ((float)100 / columns)));
            }
            ///If Tables unbalanced then over a seperate row
            if (totalCards % tblPnlPocketContainer.ColumnCount > 0)
            {
                this.tblLastRow.Controls.Clear();
                this.tblLastRow.RowCount = 1;
                // The remainder sets how many cards the last row holds. For 7 cards in 3 columns,
                // 7 % 3 = 1, so tblLastRow gets one column at 100%.
                this.tblLastRow.ColumnCount = (totalCards % tblPnlPocketContainer.ColumnCount);
                this.tblLastRow.RowStyles.Clear();
                this.tblLastRow.ColumnStyles.Clear();

                this.tblLastRow.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
                for (int c = 0; c < tblLastRow.ColumnCount; c++)
                {
                    this.tblLastRow.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, ((float)100 / tblLastRow.ColumnCount)));
                }
            }
        }

        /// <summary>
        /// Unlisted ids fall back to the same "Judge # n" text that PopulateJudges builds, so ids
        /// above 25 still get a header.
        /// </summary>
        string GetCustomPlayerName(string pid)
        {
            if (playerNames.ContainsKey(pid))
            {
                return playerNames[pid];
            }
            return "Judge # " + pid;
        }

        void SetCards()
        {
            // The layout is computed before any cards exist, because the placement loops below
            // read the row, column and last-row counts it sets.
            AdjustBoardLayout();
            
            int pid = 1;

            PopulateJudges();
            for (int i = 0; i < totalCards; i++)
            {
                UCCard cd = new UCCard();
                cd.Header = GetCustomPlayerName(pid.ToString());
                cd.Dock = DockStyle.Fill;
                // Dictionary.Add throws on a duplicate key, so this relies on the TotalCards
                // setter having cleared cards first.
                cards.Add(pid.ToString(), cd);
                pid++;
            }
            int playerInd = 1;

            int extraRows = 0;
            // When a partial last row exists, the bottom grid row is reserved for tblLastRow and
            // skipped by the loop below.
            if (tblLastRow.ColumnStyles.Count > 0)
                extraRows = 1;

            // Fills row by row, left to right, with cards 1, 2, 3 and so on. For 7 cards in a 3 x
            // 3 grid, rows 0 and 1 take cards 1 to 6.
            for (int r = 0; r < tblPnlPocketContainer.RowCount - extraRows; r++)
            {
                for (int c = 0; c < tblPnlPocketContainer.ColumnCount; c++)
                {
                    try
                    {
                        UCCard cd = GetCardById(playerInd.ToString());
                        if (cd != null)
                        {
                            this.tblPnlPocketContainer.Controls.Add(cd, c, r);
                        }
                        playerInd++;
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            if (this.tblLastRow.ColumnStyles.Count > 0)
            {
                playerInd = 0;
                // The grid holds only the cards just placed, so its count plus one is the first
                // leftover card number; with 7 cards that is card 7.
                playerInd = this.tblPnlPocketContainer.Controls.Count+1;
                UCCard card = null;
                for (int c = 0; c < tblLastRow.ColumnStyles.Count; c++)
                {
                    card = this.GetCardById(playerInd.ToString());
                    tblLastRow.Controls.Add(card, c, 0);
                    card.Dock = DockStyle.Fill;
                    playerInd++;
                }
                // Placed in column 0 of the bottom row and spanned across every column, so the
                // leftover cards share the full width evenly.
                tblPnlPocketContainer.Controls.Add(tblLastRow, 0, tblPnlPocketContainer.RowCount - 1);
                tblLastRow.Dock = DockStyle.Fill;
                tblPnlPocketContainer.SetColumnSpan(tblLastRow, tblPnlPocketContainer.ColumnCount);
                
            }
        }

        
        /// <summary>
        /// Dynamically adds more number of cards or removes specified no. of cards
        /// </summary>
        /// <param name="additionalPlayers"></param>
        public void AddupMorePlayers(int additionalPlayers)
        {
            // The board is hidden during the rebuild and shown again at the end, so the partly
            // built grid is never displayed.
            this.Visible = false;
            // Zero or negative counts take the removal branch; zero removes nothing and only lays
            // out the existing cards again.
            if (additionalPlayers > 0)
            {
                // The grid is emptied and reset to 1 x 1 so AdjustBoardLayout and the placement
                // loops rebuild it starting from card 1.
                tblPnlPocketContainer.Controls.Clear();

                tblPnlPocketContainer.ColumnStyles.Clear();
                tblPnlPocketContainer.RowStyles.Clear();
                tblPnlPocketContainer.RowCount = 1;
                tblPnlPocketContainer.ColumnCount = 1;

                // New cards are numbered after the existing ones. Existing cards and their scores
                // stay in cards.
                int pid = totalCards + 1;
                int pid1 = pid;

                // No cap applies here, unlike TotalCards. Above 50, SetMaxRC matches no case and
                // maxRC keeps its previous value.
                totalCards = totalCards + additionalPlayers;
                AdjustBoardLayout();

                for (int i = pid; i <= totalCards; i++)
                {
                    UCCard cd = new UCCard();
                    // PopulateJudges is not called on this path, unlike SetCards, so names
                    // assigned through PlayerNames are used for the new cards.
                    cd.Header = GetCustomPlayerName(pid1.ToString());
                    cd.Dock = DockStyle.Fill;
                    cards.Add(pid1.ToString(), cd);
                    pid1++;
                }
                int playerInd = 1;

                int extraRows = 0;
                if (tblLastRow.ColumnStyles.Count > 0)
                    extraRows = 1;

                // Same placement as SetCards: full rows first, then the remainder in tblLastRow.
                for (int r = 0; r < tblPnlPocketContainer.RowCount - extraRows; r++)
                {
                    for (int c = 0; c < tblPnlPocketContainer.ColumnCount; c++)
                    {
                        try
                        {
                            UCCard cd = GetCardById(playerInd.ToString());
                            if (cd != null)
                            {
                                this.tblPnlPocketContainer.Controls.Add(cd, c, r);
                            }
                            playerInd++;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                if (this.tblLastRow.ColumnStyles.Count > 0)
                {
                    playerInd = 0;
                    playerInd = this.tblPnlPocketContainer.Controls.Count + 1;
                    UCCard card = null;
                    for (int c = 0; c < tblLastRow.ColumnStyles.Count; c++)
                    {
                        card = this.GetCardById(playerInd.ToString());
                        tblLastRow.Controls.Add(card, c, 0);
                        card.Dock = DockStyle.Fill;
                        playerInd++;
                    }
                    tblPnlPocketContainer.Controls.Add(tblLastRow, 0, tblPnlPocketContainer.RowCount-1);
                    tblLastRow.Dock = DockStyle.Fill;
                    tblPnlPocketContainer.SetColumnSpan(tblLastRow, tblPnlPocketContainer.ColumnCount);
                }
            }
            else
            {
                tblPnlPocketContainer.Controls.Clear();

                tblPnlPocketContainer.ColumnStyles.Clear();
                tblPnlPocketContainer.RowStyles.Clear();
                tblPnlPocketContainer.RowCount = 1;
                tblPnlPocketContainer.ColumnCount = 1;

                // Removal walks down from the current highest id. Example: with 10 cards and
                // additionalPlayers -3, totalCards becomes 7 and keys "10", "9" and "8" are
                // removed.
                int pid = totalCards;
                int pid1 = pid;

                totalCards = totalCards + additionalPlayers;

                AdjustBoardLayout();

                for (int i = pid; i >= totalCards + 1; i--)
                {
                    // The grid was already cleared above, so a card dropped from the dictionary is
                    // simply not placed again and no longer shows.
                    cards.Remove(pid1.ToString());
                    pid1--;
                }
                int playerInd = 1;

                int extraRows = 0;
                if (tblLastRow.ColumnStyles.Count > 0)
                    extraRows = 1;

                for (int r = 0; r < tblPnlPocketContainer.RowCount - extraRows; r++)
                {
                    for (int c = 0; c < tblPnlPocketContainer.ColumnCount; c++)
                    {
                        try
                        {
                            UCCard cd = GetCardById(playerInd.ToString());
                            if (cd != null)
                            {
                                this.tblPnlPocketContainer.Controls.Add(cd, c, r);
                            }
                            playerInd++;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                if (this.tblLastRow.ColumnStyles.Count > 0)
                {
                    playerInd = 0;
                    playerInd = this.tblPnlPocketContainer.Controls.Count+1;
                    UCCard card = null;
                    for (int c = 0; c < tblLastRow.ColumnStyles.Count; c++)
                    {
                        card = this.GetCardById(playerInd.ToString());
                        tblLastRow.Controls.Add(card, c, 0);
                        card.Dock = DockStyle.Fill;
                        playerInd++;
                    }
                    tblPnlPocketContainer.Controls.Add(tblLastRow, 0, tblPnlPocketContainer.RowCount - 1);
                    tblLastRow.Dock = DockStyle.Fill;
                    tblPnlPocketContainer.SetColumnSpan(tblLastRow, tblPnlPocketContainer.ColumnCount);
                }
            }

            this.Visible = true; 
            // Invalidate(true) also invalidates child controls, so every card repaints after the
            // rebuild.
            this.Invalidate(true);
        }

        /// <summary>
        /// To fetch the card with specified 'card number'
        /// </summary>
        /// <param name="Id">Card Index</param>
        /// <returns>UCCard</returns>
        public UCCard GetCardById(string Id)
        {
            // Keys are decimal strings such as "7"; an unknown id returns null rather than
            // throwing.
            if (cards.ContainsKey(Id))
            {
                return cards[Id];
            }
            return null;
        }

        int totalCards;
        /// <summary>
        /// Gets or sets the total visible cards
        /// </summary>
        public int TotalCards
        {
            get { return totalCards; }
            set {
                // Values above 50 are clamped to 50, the largest count SetMaxRC lists.
                if (value > 50)
                {
                    value = 50;
                }

                this.Visible = false;
                totalCards = value;
                // All cards are recreated, so earlier scores and blink state are lost; the old
                // cards are disposed, which frees their window handles.
                foreach (UCCard card in cards.Values) card.Dispose();
                cards.Clear();
                tblPnlPocketContainer.Controls.Clear();

                this.tblPnlPocketContainer.ColumnStyles.Clear();
                this.tblPnlPocketContainer.RowStyles.Clear();
                this.tblPnlPocketContainer.RowCount = 1;
                this.tblPnlPocketContainer.ColumnCount = 1;

                // SetCards rebuilds from an empty cards dictionary and resets playerNames to the
                // default judge names.
                SetCards();
                this.Invalidate(true); 
                this.Visible = true;
            }
        }

        /// <summary>
        /// Refreshed the Card Header (judges/players name dictinoary loaded last time)
        /// </summary>
        public void RefreshPlayerNames()
        {
            // Only keys that have a matching card are updated. Names for ids above totalCards are
            // ignored, and cards with no entry keep their current header.
            foreach (string strKey in playerNames.Keys)
            {
                UCCard cd = this.GetCardById(strKey);
                if (cd != null)
                {
                    cd.Header = this.playerNames[strKey];
                }
            }
        }

        /// <summary>
        /// Gets or sets the player names
        /// </summary>
        public Dictionary<string, string> PlayerNames
        {
            get
            {
                return playerNames;
            }
            set {
                // Stores the caller's dictionary itself, not a copy. RefreshPlayerNames applies
                // it, but setting TotalCards clears and refills it through PopulateJudges.
                playerNames = value;
            }
        }

        private System.ComponentModel.IContainer components = null;
        private DigiTPanel TpnalMirror;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 2 x 2 designer styles set here are replaced as soon as TotalCards or
        /// AddupMorePlayers rebuilds the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblPnlPocketContainer = new TableLayoutPanel();
            this.TpnalMirror = new DigiTPanel();
            this.SuspendLayout();
            // 
            // tblPnlPocketContainer
            // 
            this.tblPnlPocketContainer.ColumnCount = 2;
            this.tblPnlPocketContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50.08788F));
            this.tblPnlPocketContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 449F));
            this.tblPnlPocketContainer.Dock = DockStyle.Fill;
            this.tblPnlPocketContainer.Location = new Point(0, 0);
            this.tblPnlPocketContainer.Name = "tblPnlPocketContainer";
            this.tblPnlPocketContainer.RowCount = 2;
            this.tblPnlPocketContainer.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tblPnlPocketContainer.RowStyles.Add(new RowStyle(SizeType.Absolute, 377F));
            this.tblPnlPocketContainer.Size = new Size(854, 669);
            this.tblPnlPocketContainer.TabIndex = 0;
            // 
            // TpnalMirror
            // 
            this.TpnalMirror.Dock = DockStyle.Fill;
            this.TpnalMirror.Location = new Point(0, 0);
            this.TpnalMirror.Name = "TpnalMirror";
            this.TpnalMirror.Size = new Size(854, 669);
            this.TpnalMirror.TabIndex = 1;
            // 
            // UCScoreBoard
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.TpnalMirror);
            this.Controls.Add(this.tblPnlPocketContainer);
            this.DoubleBuffered = true;
            this.Name = "UCScoreBoard";
            this.Size = new Size(854, 669);
            this.Load += new EventHandler(this.UCScoreBoard_Load);
            this.ResumeLayout(false);
        }
    }
}
