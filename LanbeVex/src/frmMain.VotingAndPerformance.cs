/*
 * Runs a show's voting and performance flow from the main form, where row 0 of dgvPerformers is
 * the current performer and row 1 is the next. Starting a performance plays row 0's media.
 * Stopping voting removes row 0, so the next performer moves up. Closing the cube result board
 * records the performer in scoreList, a dictionary keyed by trimmed name, and rebinds
 * dgvStatistics from it. btnWinner reads that list back to pick a winner. Button captions act as
 * state: each handler checks whether its text starts with "Start"/"Stop" or "Show"/"Hide".
 * Settings, the performer list and the scores are written to LoadStartup.Xml beside the executable
 * on close and read back by PopulateAppFlow.
 */
namespace LanbeVex
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using System.Media;
    using System.Drawing;
    using System.Threading;
    using System.Diagnostics;
    using System.Net.NetworkInformation;
    using System.ComponentModel;
    using System.Collections.Generic;

    using CountDown;
    using LanbeVex.Classes;
    using LanbeVex.Forms;
    using Wireless;
    using System.Windows.Forms;
    using System.Timers;
    using DGApplication;

    public partial class frmMain : Transceiver.AwareForm
    {
        /// <summary>
        /// Starts or stops voting, chosen by the caption's "Start"/"Stop" prefix. It is also called
        /// with null arguments when the post-performance countdown ends and from
        /// startPostPerformanceVote, and both of those calls take the stop branch.
        /// </summary>
        private void btnStartVote_Click(object sender, EventArgs e)
        {
            // The flash timer starts before any check, so it runs even when the click returns
            // early below.
            tmrVoteFlash.Start();

            // Only on a start click: if row 0 has media text but no performer name, a name is
            // asked for. A row holding neither field is not prompted and is rejected by the check
            // below.
            if ((dgvPerformers.Rows[0].Cells["PerformerName"].Value == null || dgvPerformers.Rows[0].Cells["PerformerName"].Value.Equals(DBNull.Value) || string.IsNullOrEmpty(dgvPerformers.Rows[0].Cells["PerformerName"].Value.ToString())) && (dgvPerformers.Rows[0].Cells["MediaText"].Value != null && !dgvPerformers.Rows[0].Cells["MediaText"].Value.Equals(DBNull.Value) && !string.IsNullOrEmpty(dgvPerformers.Rows[0].Cells["MediaText"].Value.ToString())) && btnStartVote.Text.StartsWith("Start"))
            {
                if (frmPerformerName.GetInstance().ShowDialog(this) == DialogResult.Yes)
                {
                    dgvPerformers.Rows[0].Cells["PerformerName"].Value = frmPerformerName.GetInstance().txtName.Text;
                }
                else
                {
                    // Cancelling the name dialog aborts the whole click, so voting does not start.
                    return;
                }
            }

            // Row 0 must hold a non-empty name to go further, on both start and stop clicks.
            if (!(dgvPerformers.Rows[0].Cells["PerformerName"].Value != null && !dgvPerformers.Rows[0].Cells["PerformerName"].Value.Equals(DBNull.Value)) || string.IsNullOrEmpty(dgvPerformers.Rows[0].Cells["PerformerName"].Value.ToString()))
                return;

            // The previous result breakup is cleared whether voting is starting or stopping.
            ClearResultBreakup();

            if (btnStartVote.Text.StartsWith("Stop")) // Stop Voting
            {
                // Bug report shows the countdown timer is not stopped 
                if (postPerformanceVoteTimer != null)
                {
                    // Toggle is only called while the countdown is running, so it switches the
                    // running countdown off rather than starting it.
                    if (postPerformanceVoteTimer.Running)
                    {
                        postPerformanceVoteTimer.Toggle();
                        lblPostVoteTime.Text = "0:00";
                    }
                }

                Transceiver.SetLED(LEDState.LedMedium, 1);
                initializeJudgeResults();
                btnWinner.Visible = true;
                rdbTriviaCubes.Enabled = true;
                rdbTriviaPads.Enabled = true;
                btnStartVote.Text = "Start Voting";
                lblVoting.Text = "Voting Deactivated";
                votingEnabled = false;
                // Runs last in the stop branch. Removing row 0 moves the next performer into the
                // current position for the next round.
                RemovePerformedPlayer();
            }
            else // Start Voting
            {
                dbtnShowHideJudgeResults.Enabled = true;
                dbtnShowHideJudgeResults.Text = "  Show\n Judge\nResults";
                // The button is disabled at once so it cannot be clicked a second time, and
                // tmrVoteDelay is started in the same step.
                btnStartVote.Enabled = false;
                tmrVoteDelay.Start();
                btnWinner.Visible = false;
                btnWinner.Enabled = true;
                rdbTriviaCubes.Enabled = false;
                rdbTriviaPads.Enabled = false;
                btnStartVote.Text = "Stop Voting";
                lblVoting.Text = "Voting Activated";
                votingEnabled = true;

                // The radio buttons choose the device family that receives the start-voting
                // command. They are disabled just above so the mode cannot change mid-vote.
                if (rdbTriviaCubes.Checked)
                    TriviaCubeCommandStartVoting();
                else
                    TriviaPadCommandStartVoting();

                // Both board singletons are closed before one is set up again. A
                // NullReferenceException from either Close is swallowed, and Close is not reached
                // for the result board if the score board throws.
                try
                {
                    frmScoreBoard.Instance.Close();
                    frmResultBoard.Instance.Close();
                }
                catch (NullReferenceException)
                {
                    // Handle case where forms are not instantiated
                }

                if (rdbTriviaPads.Checked)
                {
                    // Pads mode: the card count comes from the judge count text, so that text must
                    // parse as an integer or Convert.ToInt32 throws.
                    frmScoreBoard.Instance.TotalCards = Convert.ToInt32(txtJudges.Text);

                    //Re-setting the Form's final score display
                    frmScoreBoard.Instance.lblTotalScore.Text = "000";
                    frmScoreBoard.Instance.TopMost = true;

                    // The duration is copied only when row 0 has one. Otherwise the board keeps
                    // whatever text its label already held.
                    if (dgvPerformers.Rows[0].Cells["clmPeformerDuration"].Value != null)
                        frmScoreBoard.Instance.lblTimeRemaining.Text = dgvPerformers.Rows[0].Cells["clmPeformerDuration"].Value.ToString();

                    // The indexer is (column, row), so this reads the first column of row 0.
                    frmScoreBoard.Instance.SetPerformerName(dgvPerformers[0, 0].Value.ToString());
                }
                else
                {
                    // Cubes mode: the number of cross objects comes from the total buzz text, and
                    // the board's total label shows the judge count.
                    frmResultBoard.Instance.PopulateCrossObjects(Convert.ToInt32(txtTotalBuzz.Text));
                    frmResultBoard.Instance.lblTotalScore.Text = txtJudges.Text;
                    // A closing subscription is added on every start. The handler only adds
                    // missing entries, so running it again for the same performer adds nothing.
                    frmResultBoard.Instance.FormClosing += frmResultBoard_FormClosing;
                    frmResultBoard.Instance.ShowInTaskbar = false;

                    if (dgvPerformers.Rows[0].Cells["clmPeformerDuration"].Value != null)
                        frmResultBoard.Instance.lblTimeRemaining.Text = dgvPerformers.Rows[0].Cells["clmPeformerDuration"].Value.ToString();
                        
                    frmResultBoard.Instance.SetPerformerName(dgvPerformers[0, 0].Value.ToString());
                }
            } // End Else Start Voting
        }

        /// <summary>
        /// When the cube result board closes, ensures row 0's performer has a Statistics entry. It
        /// gives every judge id from 1 to the judge count a score, then rebinds the statistics
        /// grid.
        /// </summary>
        private void frmResultBoard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A list cleared during the vote leaves no performer in row 0 to record.
            if (dgvPerformers.Rows[0].Cells["PerformerName"].Value == null)
                return;
            // scoreList is created lazily here and in PopulateAppFlow, so either can run first.
            if (scoreList == null)
                scoreList = new Dictionary<string, Statistics>();

            // This new object is kept only if the name is not yet in scoreList. Otherwise the loop
            // swaps in the existing entry, and earlier judge scores survive.
            var sResult = new Statistics();
            Dictionary<int, JudgeScore> lJScore = null;
            sResult.PerformedName = dgvPerformers.Rows[0].Cells["PerformerName"].Value.ToString().Trim();

            // Judge ids run from 1 to the judge count, so with 5 judges ids 1 to 5 get a default
            // entry.
            for (int i = 1; i <= Convert.ToInt32(txtJudges.Text); ++i)
            {
                // The lookup sits inside the loop, but only the first pass can add the entry. For
                // example, with 3 judges, pass 1 adds "Ann" and passes 2 and 3 find her and reuse
                // the same ScorePerJudge.
                if (scoreList.ContainsKey(sResult.PerformedName))
                {
                    sResult = scoreList[sResult.PerformedName];
                    lJScore = sResult.ScorePerJudge;
                }
                else
                {
                    scoreList.Add(sResult.PerformedName, sResult);
                    lJScore = sResult.ScorePerJudge;
                }

                if (!lJScore.ContainsKey(i))
                {
                    // Only missing ids get the default ScoreGiven of 1. An id that already has a
                    // score keeps it.
                    lJScore.Add(i, new JudgeScore());
                    lJScore[i].JudgeId = i;
                    lJScore[i].ScoreGiven = 1;
                }
            } //End for Statistics 

            // With auto-generation off, only the grid's own columns show, each bound by its
            // DataPropertyName to the Statistics property of the same name.
            dgvStatistics.AutoGenerateColumns = false;
            var lScoreList = new List<Statistics>();
            lScoreList.AddRange(scoreList.Values);
            dgvStatistics.Columns["PerformedName"].DataPropertyName = "PerformedName";
            dgvStatistics.Columns["Buzzes"].DataPropertyName = "Buzzes";
            dgvStatistics.Columns["Points"].DataPropertyName = "Points";
            dgvStatistics.Columns["Score"].DataPropertyName = "Score";
            dgvStatistics.Columns["ScorePerJudge"].DataPropertyName = "ScorePerJudge";
            //Quick hack, don't see any side effect of this approach
            dgvStatistics.DataSource = null;
            // A new List copied from scoreList.Values is bound, so later changes to scoreList do
            // not appear until the next rebind. btnWinner_Click and SaveAppFlow read this list
            // back through DataSource.
            dgvStatistics.DataSource = lScoreList;
        }

        /// <summary>
        /// Stops or starts row 0's media by caption prefix. Stopping halts the performance timer,
        /// closes the media form and deletes the .mp3/.cdg pair that matches a .zip media file.
        /// Starting checks the name and hands the media path to ProcessPerformance.
        /// </summary>
        private void btnStartPerformance_Click(object sender, EventArgs e)
        {
            if (btnStartPerformance.Text.StartsWith("Stop"))
            {
                // If the performance clock is running, its own click handler toggles it off first.
                if (dbtnStartPerformanceTime.Text.StartsWith("Stop"))
                {
                    dbtnStartPerformanceTime_Click(null, null);
                    // Clearing the timer makes the next dbtnStartPerformanceTime_Click take its
                    // NullReferenceException path and build a new countdown from the new row 0's
                    // duration.
                    performanceTimer = null;
                }
                btnStartPerformance.Text = "Start Media";

                string lMp3Path = null;
                string lCdgPath = null;

                try
                {
                    // The match is case-sensitive. TrimEnd strips any trailing run of z, i and p
                    // letters in either case, so "C:\k\Song.zip" becomes "C:\k\Song." and then
                    // "Song.mp3" and "Song.cdg".
                    if (dgvPerformers.Rows[0].Cells["MediaFile"].Value.ToString().Trim().EndsWith("zip"))
                    {
                        lCdgPath = lMp3Path = dgvPerformers.Rows[0].Cells["MediaFile"].Value.ToString().TrimEnd('z', 'i', 'p', 'Z', 'I', 'P');
                        lMp3Path += "mp3";
                        lCdgPath += "cdg";
                    }
                }
                catch (NullReferenceException)
                {
                    // Handle
                }

                // The media is stopped and its form closed before the files are deleted.
                // File.Delete raises IOException on a file that is still held open.
                frmActivePerformance.StopMedia();
                frmActivePerformance.Close();

                if (!string.IsNullOrEmpty(lMp3Path))
                {
                    // File.Delete does not throw when the file is already gone. A missing
                    // extracted file is therefore harmless as long as its folder exists.
                    File.Delete(lMp3Path);
                    File.Delete(lCdgPath);
                }
            }
            else // Start Performance - Fetch data to Display
            {
                // Same rule as on a vote start: media text without a name brings up the name
                // dialog, and cancelling aborts.
                if ((dgvPerformers.Rows[0].Cells["PerformerName"].Value == null || dgvPerformers.Rows[0].Cells["PerformerName"].Value.Equals(DBNull.Value) || string.IsNullOrEmpty(dgvPerformers.Rows[0].Cells["PerformerName"].Value.ToString())) && (dgvPerformers.Rows[0].Cells["MediaText"].Value != null && !dgvPerformers.Rows[0].Cells["MediaText"].Value.Equals(DBNull.Value) && !string.IsNullOrEmpty(dgvPerformers.Rows[0].Cells["MediaText"].Value.ToString())))
                {
                    if (frmPerformerName.GetInstance().ShowDialog(this) == DialogResult.Yes)
                    {
                        dgvPerformers.Rows[0].Cells["PerformerName"].Value = frmPerformerName.GetInstance().txtName.Text;
                    }
                    else
                    {
                        return;
                    }
                }

                if (dgvPerformers.Rows[0].Cells["PerformerName"].Value != null && !dgvPerformers.Rows[0].Cells["PerformerName"].Value.Equals(DBNull.Value) && !string.IsNullOrEmpty(dgvPerformers.Rows[0].Cells["PerformerName"].Value.ToString()))
                {
                    try
                    {
                        // Both the name and the media text must be non-blank. A null MediaText
                        // throws NullReferenceException here, which is caught, so nothing starts.
                        if (!string.IsNullOrEmpty(dgvPerformers.Rows[0].Cells["PerformerName"].Value.ToString().Trim()) && !string.IsNullOrEmpty(dgvPerformers.Rows[0].Cells["MediaText"].Value.ToString().Trim()))
                        {
                            // Convert.ToString turns a null cell into an empty string.
                            // ProcessPerformance then finds no extension and takes its non-media
                            // branch.
                            ProcessPerformance(Convert.ToString(dgvPerformers.Rows[0].Cells["MediaFile"].Value));
                        }
                    }
                    catch (NullReferenceException)
                    {
                        // Handle
                    }
                }
            }
        } // End btnStartPerformance_Click


        /// <summary>
        /// Picks the playback mode from the file extension. An extension in piclist gives Image,
        /// .zip or .cdg gives Karaoke (case-insensitive), any other extension gives AudioVideo, and
        /// no extension gives NonMedia. For example, "set.cdg" plays as Karaoke and "intro" with no
        /// extension plays as NonMedia.
        /// </summary>
        private void ProcessPerformance(string ffile)
        {
            string fname = Path.GetFileName(ffile);
            string fextension = Path.GetExtension(ffile);

            //when media file is not specified and Any key is pressed to start performance
            frmActivePerformance = new MediaForm();
            // A new MediaForm is created on every call, and frmActivePerformance always points at
            // the latest one.
            frmActivePerformance.FormClosing += frmActivePerformance_FormClosing;
            if (!string.IsNullOrEmpty(fextension))
            {
                frmActivePerformance.SetPlayerName(dgvPerformers["PerformerName", 0].Value.ToString());

                // When the file does not exist, PerformanceEnds unlocks the navigation without
                // anything playing. The new form is left unplayed.
                if (File.Exists(ffile))
                {
                    PerformanceStarts();

                    // Image mode does not refresh the bio labels. Karaoke and AudioVideo call
                    // ShowPerformersBio so the next-performer label is current before it is passed
                    // on.
                    if (piclist.Contains(fextension))
                        frmActivePerformance.SetFile(ffile, "Image");
                    else if (fextension.Equals(".zip", StringComparison.CurrentCultureIgnoreCase) || fextension.Equals(".cdg", StringComparison.CurrentCultureIgnoreCase))
                    {
                        frmActivePerformance.SetFile(ffile, "Karaoke");
                        ShowPerformersBio();
                    }
                    else
                    {
                        frmActivePerformance.SetFile(ffile, "AudioVideo");
                        ShowPerformersBio();
                    }
                    frmActivePerformance.SetNextPerformerName(lblNextPerformer.Text);
                    frmActivePerformance.PlayMedia();
                    frmActivePerformance.SetScore(cmbJudges.SelectedValue.ToString());
                }
                else
                {
                    PerformanceEnds();
                }
            }
            else
            {
                // With no extension, the form is still played in NonMedia mode. This is how a
                // performance starts without any media file.
                PerformanceStarts();
                frmActivePerformance.SetPlayerName(dgvPerformers["PerformerName", 0].Value.ToString());
                frmActivePerformance.SetFile(ffile, "NonMedia");
                frmActivePerformance.SetNextPerformerName(lblNextPerformer.Text);
                frmActivePerformance.PlayMedia();
                frmActivePerformance.SetScore(cmbJudges.SelectedItem.ToString());
            }
        }

        /// <param name="time">
        /// The time to be used for the timer.
        /// </param>
        private void setupPerformanceTimer(double time)
        {
            // The whole part is read as minutes and the fraction as seconds, so 0.45 gives 0
            // minutes 45 seconds and 2.30 gives 2 minutes 30 seconds.
            int lsec = (int)Math.Round((time - (int)time) * 100);
            // The seconds step above rounds because 2.30 - 2 comes out slightly under 0.30, giving
            // 29.99..., which rounds to 30 instead of truncating to 29. A fraction above .59, such
            // as 1.75, passes 75 seconds to CountDown as it is.
            int lmin = (int)time;

            performanceTimer = new CountDown(lmin, lsec);
            performanceTimer.Handler = tickDown;
        }

        /// <summary>
        /// Undoes the locks set by PerformanceStarts. If voting is active, it also starts the
        /// post-performance vote countdown.
        /// </summary>
        private void PerformanceEnds()
        {
            // Enabling Navigational Buttons
            pnlNavigation.Enabled = true;
            pnlPerformers.Enabled = true;
            dgvPerformers.Rows[0].ReadOnly = false;
            EnabledWinnerButton();

            // Activating Voting Process if not activated
            if (btnStartVote.Text.StartsWith("Stop"))
                startPostPerformanceVote();
        }

        /// <summary>
        /// Timer to start Voting after performance; if specified
        /// </summary>
        private void startPostPerformanceVote()
        {
            // A vote time of "0" stops voting at once through btnStartVote_Click. Any other value
            // is a number of seconds, so "30" becomes CountDown(0, 30).
            if (cbxVoteTime.SelectedItem.ToString() != "0" && btnStartVote.Text.StartsWith("Stop"))
            {
                postPerformanceVoteTimer = new CountDown(0, Convert.ToInt32(cbxVoteTime.SelectedItem));
                // When the countdown ends, postPerformanceVoteTimer_CountdownEnd stops the vote.
                postPerformanceVoteTimer.autoToggle = true;
                postPerformanceVoteTimer.Handler = postVoteCountDown;
                postPerformanceVoteTimer.CountdownEnd += postPerformanceVoteTimer_CountdownEnd;
                postPerformanceVoteTimer.Toggle();
            }
            else if (btnStartVote.Text.StartsWith("Stop"))
                btnStartVote_Click(null, null);
        }

        /// <summary>
        /// The countdown raises its end event off the UI thread. Invoke runs the stop-voting click
        /// on the form's thread and blocks the timer thread until it returns.
        /// </summary>
        private void postPerformanceVoteTimer_CountdownEnd(object sender, CountdownEndEventArgs e)
        {
            // Since countdown timer is running on different thread
            if (this.InvokeRequired)
            {
                Invoke(new delEventHandler(btnStartVote_Click), new object[] { null, null });
            }
            else
                btnStartVote_Click(null, null);
        }

        /// <summary>
        /// Locks navigation and row 0 while media plays, so the current performer cannot be changed
        /// or reordered mid-performance.
        /// </summary>
        private void PerformanceStarts()
        {
            btnStartPerformance.Text = "Stop Media";

            //Disabling Navigational Buttons
            pnlNavigation.Enabled = false;
            pnlPerformers.Enabled = false;
            dgvPerformers.Rows[0].ReadOnly = true;

            btnWinner.Enabled = false;

            // With no duration set, the remaining-time cell shows the character '∞'.
            if (dgvPerformers.Rows[0].Cells["clmPeformerDuration"].Value == null)
                dgvPerformers.Rows[0].Cells["clmTimeRemaining"].Value = '∞';
        }

        /// <summary>
        /// Fills the current-performer and media labels from row 0 and the next-performer label
        /// from row 1. A null MediaText cell throws NullReferenceException, which is caught,
        /// leaving the labels partly filled.
        /// </summary>
        private void ShowPerformersBio()
        {
            try
            {
                if (dgvPerformers.Rows[0].Cells["PerformerName"].Value != null && !dgvPerformers.Rows[0].Cells["PerformerName"].Value.Equals(DBNull.Value) && !string.IsNullOrEmpty(dgvPerformers.Rows[0].Cells["PerformerName"].Value.ToString()))
                {
                    lblPerformerName.Text = dgvPerformers.Rows[0].Cells["PerformerName"].Value.ToString().Trim();
                    // Path.GetFileName returns "" for text ending in a separator, such as
                    // "C:\songs\". In that case the whole trimmed text is shown instead.
                    lblMediaFile.Text = Path.GetFileName(dgvPerformers.Rows[0].Cells["MediaText"].Value.ToString().Trim());
                    if (string.IsNullOrEmpty(lblMediaFile.Text))
                        lblMediaFile.Text = dgvPerformers.Rows[0].Cells["MediaText"].Value.ToString().Trim();
                }
                // An empty row 1 leaves the next-performer label unchanged. RemovePerformedPlayer
                // clears the label before calling this method so no stale name is left.
                if (dgvPerformers.Rows[1].Cells["PerformerName"].Value != null && !dgvPerformers.Rows[1].Cells["PerformerName"].Value.Equals(DBNull.Value) && !string.IsNullOrEmpty(dgvPerformers.Rows[1].Cells["PerformerName"].Value.ToString()))
                {
                    lblNextPerformer.Text = dgvPerformers.Rows[1].Cells["PerformerName"].Value.ToString().Trim();
                }
            }
            catch (NullReferenceException)
            {
                //Handle
            }
        }

        /// <summary>
        /// When the performer completes, his name is deleted from the thought to be performing position, so that if the last perfomer has completed, the startkeys button will be disabled from reloading a new media or file for the last performer if he intends to reload, he will have to do so manually by entering his name in the performer grid, and then enable the startkeys button) in the main form.
        /// </summary>
        private void RemovePerformedPlayer()
        {
            // Removing & Adding row at Last index to create an empty row for next entry
            dgvPerformers.Rows.RemoveAt(0);
            dgvPerformers.Rows.Add(1);                // Added as per client's request
            // Renumbers the rows after the shift, so the old row 1 is now numbered as the first
            // row.
            setRowNumber(dgvPerformers);
            dgvPerformers.Refresh();

            lblPerformerName.Text = "";
            lblNextPerformer.Text = "";
            lblMediaFile.Text = "";
            ShowPerformersBio();

            // A blank row 0 after the shift means no performers are left, which is when reloading
            // the list is offered.
            if (dgvPerformers.Rows[0].Cells["PerformerName"].Value == null)
                dbtnReload.Enabled = true;
        }

        /// <summary>
        /// Loads the performer list last opened, restored or saved into the grid again, for the
        /// next round.
        /// </summary>
        private void dbtnReload_Click(object sender, EventArgs e)
        {
            // Rebuilds the grid from performerList, which PopulateAppFlow sets from the saved
            // file.
            PopulateGrid();
        }

        /// <summary>
        /// Shows or hides the judge board by caption. The "  Hide" prefix with two spaces must
        /// match the text set here and when a vote starts. Hiding affects both boards, while
        /// showing picks one by mode.
        /// </summary>
        private void dbtnShowHideJudgeResults_Click(object sender, EventArgs e)
        {
            if (dbtnShowHideJudgeResults.Text.StartsWith("  Hide"))
            {
                frmScoreBoard.Instance.Hide();
                frmResultBoard.Instance.Hide();
                dbtnShowHideJudgeResults.Text = "  Show\n Judge\nResults";
            }
            else
            {
                dbtnShowHideJudgeResults.Text = "  Hide\n Judge\nResults";

                if (rdbTriviaPads.Checked)
                    frmScoreBoard.Instance.Show();
                else if (rdbTriviaCubes.Checked)
                    frmResultBoard.Instance.Show();
            }
        }

        private void dbtnFontSetting_Click(object sender, EventArgs e)
        {
            // The font dialog singleton is shown modally and then closed. Open quick text is
            // refreshed only if its caption reads " Hide", with one space, and the notes are not
            // empty.
            frmFontConfig.GetInstance().ShowDialog();
            frmFontConfig.GetInstance().Close();

            if (dbtnQuickText.Text.StartsWith(" Hide") && txtQuickBox.Text.Length > 0)
            {
                frmQuickText.GetInstance().ReloadFont();
            }
        }

        /// <summary>
        /// Declares a winner from the statistics grid. Confirmation is asked only while row 0 still
        /// holds a performer. Running media is stopped first, then the sorted list decides between
        /// a named winner and a tie.
        /// </summary>
        private void btnWinner_Click(object sender, EventArgs e)
        {
            bool lValidation = dgvPerformers.Rows[0].Cells["PerformerName"].Value != null;
            // With no current performer, lValidation is set to true, so the winner is shown
            // without a prompt.
            lValidation = lValidation ? (frmDeclareWinner.GetInstance().ShowDialog(this) == DialogResult.Yes) : true;

            if (lValidation)
            {
                if (btnStartPerformance.Text.StartsWith("Stop"))
                    btnStartPerformance_Click(null, null);

                btnWinner.Enabled = false;

                if (dgvStatistics.Rows.Count > 1)
                {
                    btnWinner.Enabled = false;
                    //Fetching Performers Result & Evaluating Winner
                    List<Statistics> lPerformerScore = dgvStatistics.DataSource as List<Statistics>;
                    Comparison<Statistics> comparer = Statistics.ComparePlayerScore;
                    // After sorting, index 0 is taken as the winner, so ComparePlayerScore's order
                    // decides who is named. Only the top two entries are compared.
                    lPerformerScore.Sort(comparer);
                    // For example, scores 12 and 9 show frmFlashPlayer2 with the first name.
                    // Scores 12 and 12 show frmFlashPlayer with no name.
                    if (!(lPerformerScore[0].Score == lPerformerScore[1].Score))
                    {
                        frmFlashPlayer2.GetInstance().TopMost = true;
                        frmFlashPlayer2.GetInstance().WinnerName = lPerformerScore[0].PerformedName;
                        // A closing subscription is added on each show. Flash_FormClosing only
                        // re-enables the button and clears the breakup, so running it more than
                        // once changes nothing further.
                        frmFlashPlayer2.GetInstance().FormClosing += Flash_FormClosing;
                        frmFlashPlayer2.GetInstance().Show();
                    }
                    else
                    {
                        frmFlashPlayer.GetInstance().TopMost = true;
                        frmFlashPlayer.GetInstance().FormClosing += Flash_FormClosing;
                        frmFlashPlayer.GetInstance().Show();
                    }
                }
                else if (dgvStatistics.Rows.Count == 1)
                {
                    btnWinner.Enabled = false;
                    //Fetching Performers Result & Evaluating Winner
                    List<Statistics> lPerformerScore = dgvStatistics.DataSource as List<Statistics>;

                    frmFlashPlayer2.GetInstance().TopMost = true;
                    frmFlashPlayer2.GetInstance().WinnerName = lPerformerScore[0].PerformedName;
                    frmFlashPlayer2.GetInstance().FormClosing += Flash_FormClosing;
                    frmFlashPlayer2.GetInstance().Show();
                }
            } // End Check for Validation
        }

        /// <summary>
        /// When a winner or tie screen closes, the winner button is re-enabled and the result
        /// breakup is cleared.
        /// </summary>
        private void Flash_FormClosing(object sender, FormClosingEventArgs e)
        {
            EnabledWinnerButton();
            ClearResultBreakup();
        }

        /// <summary>
        /// Enables the winner button and restores its colour set. The Gold and Tomato values swap
        /// between the normal and hover states.
        /// </summary>
        private void EnabledWinnerButton()
        {
            btnWinner.Enabled = true;
            btnWinner.EndColor = Color.Gold;
            btnWinner.EndHoverColor = Color.Tomato;
            btnWinner.MouseClickedColor = Color.Tomato;
            btnWinner.StartColor = Color.Tomato;
            btnWinner.StartHoverColor = Color.Gold;
        }

        /// <summary>
        /// Shared Validated handler for the numeric boxes. An emptied box gets its Tag text back,
        /// so each box using it must have a non-null Tag.
        /// </summary>
        private void txtA_Validated(object sender, EventArgs e)
        {
            var lTxtBox = sender as DigiUserControls.NumericTextBox;

            if (string.IsNullOrEmpty(lTxtBox.Text))
            {
                lTxtBox.Text = lTxtBox.Tag.ToString();
            }
        }

        /// <summary>
        /// Collects the performer list to save. Every row with a non-null, non-DBNull name is kept,
        /// even an empty name, and MediaPath is left unset when the row has no media file.
        /// </summary>
        private List<Classes.Performers> GetGridPerformerList()
        {
            var sPerformerList = new List<Performers>();

            foreach (DataGridViewRow dgvRow in dgvPerformers.Rows)
            {
                if (dgvRow.Cells["PerformerName"].Value != null && !dgvRow.Cells["PerformerName"].Value.Equals(DBNull.Value))
                {
                    var sPerformers = new Performers();
                    sPerformers.PlayerName = dgvRow.Cells["PerformerName"].Value.ToString();

                    if (dgvRow.Cells["MediaFile"].Value != null && !dgvRow.Cells["MediaFile"].Value.Equals(DBNull.Value))
                        sPerformers.MediaPath = dgvRow.Cells["MediaFile"].Value.ToString();

                    sPerformerList.Add(sPerformers);
                }
            }

            return sPerformerList;
        }

        /// <summary>
        /// Writes the current settings, performer list and scores to LoadStartup.Xml. The numeric
        /// text boxes must hold integers for these conversions.
        /// </summary>
        private void SaveAppFlow()
        {
            var sGameSetting = new GameStatus();

            sGameSetting.A = Convert.ToInt32(txtA.Text);
            sGameSetting.B = Convert.ToInt32(txtB.Text);
            sGameSetting.C = Convert.ToInt32(txtC.Text);
            sGameSetting.D = Convert.ToInt32(txtD.Text);
            sGameSetting.Buzz = Convert.ToInt32(txtBuzz.Text);
            sGameSetting.BuzzStopPerformance = Convert.ToInt32(txtTotalBuzz.Text);
            sGameSetting.TotalJudges = Convert.ToInt32(txtJudges.Text);
            // The vote time is saved as the combo's index, not its value, and PopulateAppFlow
            // restores it through SelectedIndex.
            sGameSetting.postPerformanceVoteTime = cbxVoteTime.SelectedIndex;
            sGameSetting.QuickTestNotes = txtQuickBox.Text;
            sGameSetting.FontSettings = Options.QFont;
            sGameSetting.TriviaCubes = rdbTriviaCubes.Checked;

            sGameSetting.PlayerList = GetGridPerformerList();

            // Scores are saved only when the statistics grid has rows, and the bound list itself
            // is stored.
            if (dgvStatistics.Rows.Count > 0)
                sGameSetting.PlayersScore = dgvStatistics.DataSource as List<Statistics>;

            try
            {
                var lSerializer = new System.Xml.Serialization.XmlSerializer(typeof(GameStatus));

                // The file sits in the startup folder and is overwritten on every save. Any
                // exception while serializing is ignored, so a failed save is silent.
                TextWriter lTextWriter = new StreamWriter(Application.StartupPath + @"\LoadStartup.Xml");
                lSerializer.Serialize(lTextWriter, sGameSetting);
                lTextWriter.Close();
                lSerializer = null;
                lTextWriter = null;
            }
            catch (Exception)
            {
                // In case of any error while saving setting, ignore the process
            }
        } //End SaveAppFlow

        /// <summary>
        /// Restores the settings saved by SaveAppFlow. If the file is missing or fails to
        /// deserialize, the method returns before touching any control, so the designer defaults
        /// stay.
        /// </summary>
        private void PopulateAppFlow()
        {
            var sGameSetting = new GameStatus();

            try
            {
                var lSerializer = new System.Xml.Serialization.XmlSerializer(typeof(GameStatus));

                using (TextReader lTextReader = new StreamReader(Application.StartupPath + @"\LoadStartup.Xml"))
                {
                    sGameSetting = (GameStatus)lSerializer.Deserialize(lTextReader);
                    lTextReader.Close();
                }

                lSerializer = null;
            }
            catch (Exception)
            {
                return;
            }

            txtA.Text = sGameSetting.A.ToString();
            txtB.Text = sGameSetting.B.ToString();
            txtC.Text = sGameSetting.C.ToString();
            txtD.Text = sGameSetting.D.ToString();
            txtBuzz.Text = sGameSetting.Buzz.ToString();
            txtTotalBuzz.Text = sGameSetting.BuzzStopPerformance.ToString();
            txtJudges.Text = sGameSetting.TotalJudges.ToString();

            // The combos list counts starting at 1, so the index is the count minus one. For
            // example, 5 judges selects index 4.
            cmbBuzzers.SelectedIndex = Convert.ToInt32(txtTotalBuzz.Text) - 1;
            cmbJudges.SelectedIndex = Convert.ToInt32(txtJudges.Text) - 1;
            cbxVoteTime.SelectedIndex = sGameSetting.postPerformanceVoteTime;

            Options.QFont = sGameSetting.FontSettings;
            txtQuickBox.Text = sGameSetting.QuickTestNotes;

            if (sGameSetting.TriviaCubes)
                rdbTriviaCubes.Checked = true;
            else
                rdbTriviaPads.Checked = true;


            // An empty or absent saved list keeps the grid as it is. Otherwise performerList is
            // replaced and used for both this load and later reloads.
            if (sGameSetting.PlayerList != null && sGameSetting.PlayerList.Count > 0)
            {
                performerList = sGameSetting.PlayerList;
                PopulateGrid();
            }

            if (scoreList == null)
                scoreList = new Dictionary<string, Statistics>();

            // Restored entries are keyed by PerformedName, the same key frmResultBoard_FormClosing
            // looks up, so a returning performer's scores build on the saved entry.
            foreach (var score in sGameSetting.PlayersScore)
            {
                scoreList.Add(score.PerformedName, score);
            }

            dgvStatistics.Columns["PerformedName"].DataPropertyName = "PerformedName";
            dgvStatistics.Columns["Buzzes"].DataPropertyName = "Buzzes";
            dgvStatistics.Columns["Points"].DataPropertyName = "Points";
            dgvStatistics.Columns["Score"].DataPropertyName = "Score";
            dgvStatistics.Columns["ScorePerJudge"].DataPropertyName = "ScorePerJudge";

            //Quick hack, don't see any side effect of this approach
            dgvStatistics.DataSource = null;
            // The saved list is bound directly rather than copied, so the grid and scoreList share
            // the same Statistics objects. The per-judge column is hidden only after this restore.
            dgvStatistics.DataSource = sGameSetting.PlayersScore;
            dgvStatistics.Columns["ScorePerJudge"].Visible = false;
        } //End PopulateAppFlow

        /// <summary>
        /// Saves on every close, so the next start restores this state through PopulateAppFlow.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saving Quick_test note
            SaveAppFlow();
        }

        /// <summary>
        /// In cube mode the A/B/C panel is disabled, and in pad mode it is enabled.
        /// </summary>
        private void rdbTriviaCubes_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbTriviaCubes.Checked)
            {
                pnlABC.Enabled = false;
            }
            else
            {
                pnlABC.Enabled = true;
            }
        }



        /// <summary>
        /// Keeps the total buzz text in step with the combo. An index of -1 means nothing is
        /// selected and is skipped.
        /// </summary>
        private void cmbBuzzers_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbBuzzers.SelectedIndex != -1)
                    txtTotalBuzz.Text = cmbBuzzers.SelectedItem.ToString();
            }
            catch (Exception)
            {
                // Handle
            }
        }

        /// <summary>
        /// Keeps the judge count text in step with the combo. That text drives the number of
        /// default judge entries and the board setup.
        /// </summary>
        private void cmbJudges_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbJudges.SelectedIndex != -1)
                {
                    txtJudges.Text = cmbJudges.SelectedItem.ToString();
                }
            }
            catch (Exception)
            {
                // Handle
            }
        }

        /// <summary>
        /// Shows the per-judge breakdown for the clicked statistics row, replacing the previous
        /// one. Header clicks have a row or column index of -1 and are ignored.
        /// </summary>
        private void dgvStatistics_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex != -1 && e.RowIndex != -1)
                {
                    ClearResultBreakup();

                    var lJscore = new List<JudgeScore>();
                    lJscore.AddRange((dgvStatistics["ScorePerJudge", e.RowIndex].Value as SerializableDictionary<int, JudgeScore>).Values);

                    PopulateTriviaCubeResult(lJscore);
                } // End if
            }
            catch (ArgumentOutOfRangeException)
            {
                Console.WriteLine("dgvStatistics_CellClick OutOfRangeException caught.");
            }
        } //End dgvStatistics_CellClick

        private void pbxAbout_Click(object sender, EventArgs e)
        {
            var sFormAbout = new frmAbout();
            sFormAbout.StartPosition = FormStartPosition.CenterScreen;
            sFormAbout.ShowDialog();
            sFormAbout.Close();
        }

        /// <summary>
        /// A null sender clears without asking. A click must be confirmed in the message box first.
        /// Both the bound list and scoreList are emptied so the grid and the recording logic stay
        /// in step.
        /// </summary>
        private void btnClearStat_Click(object sender, EventArgs e)
        {
            frmMessageBox.GetInstance().lblMsg.Text = "Are you sure you want to clear the list of Statistics ?";

            if ((sender == null || frmMessageBox.GetInstance().ShowDialog(this) == DialogResult.Yes))
            {
                dgvStatistics.DataSource = new List<Statistics>();
                scoreList.Clear();

                // Clearing Cross objects
                ClearResultBreakup();

                lblMediaFile.Text = "";
                lblNextPerformer.Text = "";
                lblPerformerName.Text = "";
            }
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            dgvPerformers.Focus();
        }

        /// <summary>
        /// Toggles the quick text window by caption, using " Hide" with one space. When the notes
        /// are blank, a show request closes the window and resets the caption instead.
        /// </summary>
        private void dbtnQuickText_Click(object sender, EventArgs e)
        {
            if (dbtnQuickText.Text.StartsWith(" Hide"))
            {
                frmQuickText.GetInstance().Close();
                dbtnQuickText.Text = "Show\nQuick\n Text";
            }
            else
            {
                if (txtQuickBox.Text.Trim().Length > 0)
                {
                    dbtnQuickText.Text = " Hide\nQuick\n Text";
                    frmQuickText.GetInstance().lblQucikText.Text = txtQuickBox.Text;
                    frmQuickText.GetInstance().ShowInTaskbar = false;
                    frmQuickText.GetInstance().ShowIcon = false;
                    frmQuickText.GetInstance().Show();
                }
                else
                {
                    frmQuickText.GetInstance().Close();
                    dbtnQuickText.Text = "Show\nQuick\n Text";
                }
            }
        }

        /// <summary>
        /// Starts or stops the performance clock. When performanceTimer is null, Toggle throws
        /// NullReferenceException. The handler then builds the countdown from row 0's duration and
        /// calls itself once, and that second call toggles it on and sets the caption to "Stop
        /// Time".
        /// </summary>
        private void dbtnStartPerformanceTime_Click(object sender, EventArgs e)
        {
            try
            {
                // If the timer is already assigned then Just Start it

                performanceTimer.Toggle();
                if (dbtnStartPerformanceTime.Text.StartsWith("Start"))
                    dbtnStartPerformanceTime.Text = "Stop Time";
                else
                    dbtnStartPerformanceTime.Text = "Start Time";

            }
            catch (NullReferenceException)
            {
                // Looking up for the timer setup before setting up a new instance, works when just after loading the application
                if (dgvPerformers.Rows[0].Cells["clmPeformerDuration"].Value != null)
                {
                    // The duration is read as minutes.seconds, so a cell holding 3.15 gives 3
                    // minutes 15 seconds.
                    setupPerformanceTimer(Convert.ToDouble(dgvPerformers.Rows[0].Cells["clmPeformerDuration"].Value));

                    // The remaining-time cell shows the countdown's own text before it starts
                    // ticking.
                    dgvPerformers.Rows[0].Cells["clmTimeRemaining"].Value = performanceTimer.ToString();

                    performanceTimer.autoToggle = true;
                    performanceTimer.CountdownEnd += performanceTimer_CountdownEnd;

                    // Call itself
                    dbtnStartPerformanceTime_Click(sender, e);
                }
            }
        }
    }
}
