/*
 * Turns wireless pad presses into per-judge scores for the performer in the top row of the
 * performer grid, and shows the totals in the statistics grid, the per-judge result tiles and the
 * shared score board. Incoming presses go through TriviaPadCommand, which maps each button to an
 * action code and calls FormulateScore. FormulateScore updates the Statistics entry in scoreList,
 * which is keyed by performer name. The same partial class also runs the fixed-size performer
 * grid: it can be loaded from and saved to XML through performerList, its rows can be reordered,
 * and a media file can be picked for each row. Both the grid size and the reorder limits depend on
 * MaxPerformers. Hover and press effects, the quick-text overlay and the judge result tiles
 * (htResults) make up the rest.
 */
using DigiUserControls;
using LanbeVex.Classes;
using LanbeVex.Forms;
using MP3GPlayer;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Wireless;
using static Wireless.Transceiver;
using System.Linq;

namespace LanbeVex
{
    public partial class frmMain : AwareForm
    {
        #region Genrate Score
        /// <summary>
        /// Action codes come from TriviaPadCommand: 4, 3, 2 and 1 add the values in txtA, txtB,
        /// txtC and txtD to both Points and Score, and 5 is a buzz that adds txtBuzz to Score only.
        /// With undo set, the action is ignored and a buzz is reversed for the judge. Example: txtA
        /// is "10" and judge 3 presses A. Points and Score each rise by 10,
        /// ScorePerJudge[3].ScoreGiven becomes 10, and the score label goes on tile index 2.
        /// </summary>
        private void FormulateScore(int action, int judgeId, bool undo=false)
        {
            // scoreList is created lazily here and keeps one Statistics entry per performer name
            // across calls.
            if (scoreList == null)
                scoreList = new Dictionary<string, Statistics>();

            Classes.Statistics st = new Classes.Statistics();
            Dictionary<int, Classes.JudgeScore> htJudgeScore = null;
            // The performer being scored is always the one in row 0, so reordering the grid
            // changes who receives the points. The name is trimmed so that stray spaces do not
            // split one performer into two keys.
            st.PerformedName = dgvPerformers.Rows[0].Cells["PerformerName"].Value.ToString().Trim();
            if (scoreList.ContainsKey(st.PerformedName))
            {
                st = scoreList[st.PerformedName];
                htJudgeScore = st.ScorePerJudge;
            }
            else
            {
                scoreList.Add(st.PerformedName, st);
                htJudgeScore = st.ScorePerJudge;
            }

            #region Undo Score
            if (undo)
            {
                // Undo reverses a buzz: it clears the red tile, takes the buzz value back off
                // Score, drops the judge's entry and lowers the buzz count by one.
                pbxLstJudgeResults[judgeId - 1].BackColor = Color.Transparent;
                st.Score -= Convert.ToInt32(txtBuzz.Text);
                htJudgeScore.Remove(judgeId);
                st.Buzzes--;
            }
            #endregion
            else
            {

                // A judge gets only one entry per performer, so a second press by the same judge
                // returns here before any total or display is refreshed.
                if (htJudgeScore.ContainsKey(judgeId))
                    return;

                // The entry is added before the switch, so an action code outside 1 to 5 still
                // records this judge, with the default ScoreGiven, and blocks any later press from
                // that judge.
                htJudgeScore.Add(judgeId, new Classes.JudgeScore());
                htJudgeScore[judgeId].JudgeId = judgeId;
                #region Set Score
                switch (action)
                {
                    case 4:
                        st.Points += Convert.ToInt32(txtA.Text);
                        st.Score += Convert.ToInt32(txtA.Text);
                        pbxLstJudgeResults[judgeId - 1].Controls.Add(NewScore(txtA.Text));
                        htJudgeScore[judgeId].ScoreGiven = Convert.ToInt32(txtA.Text);
                        break;

                    case 3:
                        st.Points += Convert.ToInt32(txtB.Text);
                        st.Score += Convert.ToInt32(txtB.Text);
                        pbxLstJudgeResults[judgeId - 1].Controls.Add(NewScore(txtB.Text));
                        htJudgeScore[judgeId].ScoreGiven = Convert.ToInt32(txtB.Text);
                        break;

                    case 2:
                        st.Points += Convert.ToInt32(txtC.Text);
                        st.Score += Convert.ToInt32(txtC.Text);
                        pbxLstJudgeResults[judgeId - 1].Controls.Add(NewScore(txtC.Text));
                        htJudgeScore[judgeId].ScoreGiven = Convert.ToInt32(txtC.Text);
                        break;

                    case 1:
                        st.Points += Convert.ToInt32(txtD.Text);
                        st.Score += Convert.ToInt32(txtD.Text);
                        pbxLstJudgeResults[judgeId - 1].Controls.Add(NewScore(txtD.Text));
                        htJudgeScore[judgeId].ScoreGiven = Convert.ToInt32(txtD.Text);
                        break;

                    // A buzz changes Score and Buzzes but leaves Points untouched. Example: with
                    // Score 20 and txtBuzz "5", Score becomes 25.
                    case 5:
                        st.Score += Convert.ToInt32(txtBuzz.Text);
                        htJudgeScore[judgeId].ScoreGiven = Convert.ToInt32(txtBuzz.Text);
                        st.Buzzes++;
                        pbxLstJudgeResults[judgeId - 1].BackColor = Color.Red;
                        // Reaching the buzz limit exactly stops the media, then voting, each only
                        // while it runs. Using == means it fires once, on the press that hits the
                        // limit, and not again for later buzzes.
                        if (st.Buzzes == Convert.ToInt32(txtTotalBuzz.Text))
                        {
                            if (btnStartPerformance.Text.StartsWith("Stop"))
                                btnStartPerformance_Click(null, null);
                            if (btnStartVote.Text.StartsWith("Stop"))
                                btnStartVote_Click(null, null);
                        }
                        break;
                }
                #endregion


            }
            // The refresh below runs after both scoring and undo, and it reflects every performer
            // in scoreList.
            dgvStatistics.AutoGenerateColumns = false;
            List<Classes.Statistics> lst = new List<Statistics>();
            lst.AddRange(scoreList.Values);
            List<Classes.JudgeScore> lres = new List<JudgeScore>();
            // Only the current performer's judge scores go to the result tiles.
            lres.AddRange(st.ScorePerJudge.Values);
            PopulateTriviaCubeResult(lres);
            dgvStatistics.Columns["PerformedName"].DataPropertyName = "PerformedName";
            dgvStatistics.Columns["Buzzes"].DataPropertyName = "Buzzes";
            dgvStatistics.Columns["Points"].DataPropertyName = "Points";
            dgvStatistics.Columns["Score"].DataPropertyName = "Score";
            dgvStatistics.Columns["ScorePerJudge"].DataPropertyName = "ScorePerJudge";

            // Clearing DataSource first makes the grid rebind, so it picks up the changed values
            // even when the same objects are supplied again.
            dgvStatistics.DataSource = null;
            dgvStatistics.DataSource = lst;

            // The board labels are rewritten on every call, so edits to the value boxes appear
            // there at the next press.
            frmScoreBoard.Instance.lblA.Text = "A = " + txtA.Text;
            frmScoreBoard.Instance.lblB.Text = "B = " + txtB.Text;
            frmScoreBoard.Instance.lblC.Text = "C = " + txtC.Text;
            frmScoreBoard.Instance.lblD.Text = "D = " + txtD.Text;
            frmScoreBoard.Instance.lblBuzz.Text = "Buzz = " + txtBuzz.Text;

            frmScoreBoard.Instance.lblSBTitle.Text = "Score For " + st.PerformedName;
            frmScoreBoard.Instance.lblTotalScore.Text = st.Score.ToString();

            // After an undo, the judge's entry was removed above, so this lookup throws
            // KeyNotFoundException and the catch shows the judge's score as "0".
            try
            {
                frmScoreBoard.Instance.SetScore(judgeId.ToString(),htJudgeScore[judgeId].ScoreGiven.ToString());
            }
            catch (System.Collections.Generic.KeyNotFoundException ex)
            {
                frmScoreBoard.Instance.SetScore(judgeId.ToString(), "0");
            }
        }
        #endregion

        /// <summary>
        /// Fills htJudge with 30 entries keyed 1 to 30, and each entry holds five code strings.
        /// GetJudgeNo relies on these keys running from 1 to the count with no gaps. The list is
        /// cleared first, so loading it again does not fail on duplicate keys.
        /// </summary>
        private void PopulateJudgeNo()
        {
            htJudge.Clear();

            List<string> lst = new List<string> { "B51", "B41", "B31", "B21", "1" };
            htJudge.Add(1, lst);

            lst = new List<string> { "B52", "B42", "B32", "B22", "2" };
            htJudge.Add(2, lst);

            lst = new List<string> { "B53", "B43", "B33", "B23",  "3" };
            htJudge.Add(3, lst);

            lst = new List<string> { "B54", "B44", "B34", "B24",  "4" };
            htJudge.Add(4, lst);

            lst = new List<string> { "B55", "B45", "B35", "B25", "5" };
            htJudge.Add(5, lst);

            lst = new List<string> { "B56", "B46", "B36", "B26", "6" };
            htJudge.Add(6, lst);

            lst = new List<string> { "B57", "B47", "B37", "B27",  "7" };
            htJudge.Add(7, lst);

            lst = new List<string> { "B58", "B48", "B38", "B28", "8" };
            htJudge.Add(8, lst);

            lst = new List<string> { "B59", "B49", "B39", "B29",  "9" };
            htJudge.Add(9, lst);

            lst = new List<string> { "B50", "B40", "B30", "B20",  "10" };
            htJudge.Add(10, lst);

            lst = new List<string> { "C51", "C41", "C31", "C21",  "11" };
            htJudge.Add(11, lst);

            lst = new List<string> { "C52", "C42", "C32", "C22", "12" };
            htJudge.Add(12, lst);

            lst = new List<string> { "C53", "C43", "C33", "C23",  "13" };
            htJudge.Add(13, lst);

            lst = new List<string> { "C54", "C44", "C34", "C24",  "14" };
            htJudge.Add(14, lst);

            lst = new List<string> { "C55", "C45", "C35", "C25", "15" };
            htJudge.Add(15, lst);

            lst = new List<string> { "C56", "C46", "C36", "C26",  "16" };
            htJudge.Add(16, lst);

            lst = new List<string> { "C57", "C47", "C37", "C27","17" };
            htJudge.Add(17, lst);

            lst = new List<string> { "C58", "C48", "C38", "C28",  "18" };
            htJudge.Add(18, lst);

            lst = new List<string> { "C59", "C49", "C39", "C29",  "19" };
            htJudge.Add(19, lst);

            lst = new List<string> { "C50", "C40", "C30", "C20",  "20" };
            htJudge.Add(20, lst);

            lst = new List<string> { "E51", "E41", "E31", "E21",  "`9a" };
            htJudge.Add(21, lst);

            lst = new List<string> { "E52", "E42", "E32", "E22",  "`9b" };
            htJudge.Add(22, lst);

            lst = new List<string> { "E53", "E43", "E33", "E23",  "`9c" };
            htJudge.Add(23, lst);

            lst = new List<string> { "E54", "E44", "E34", "E24", "`9d" };
            htJudge.Add(24, lst);

            lst = new List<string> { "E55", "E45", "E35", "E25", "`9e" };
            htJudge.Add(25, lst);

            lst = new List<string> { "E56", "E46", "E36", "E26",  "`9f" };
            htJudge.Add(26, lst);

            lst = new List<string> { "E57", "E47", "E37", "E27", "`9g" };
            htJudge.Add(27, lst);

            lst = new List<string> { "E58", "E48", "E38", "E28", "`9h" };
            htJudge.Add(28, lst);

            lst = new List<string> { "E59", "E49", "E39", "E29",  "`9i" };
            htJudge.Add(29, lst);

            lst = new List<string> { "E50", "E40", "E30", "E20",  "`9j" };
            htJudge.Add(30, lst);



        }

        /// <summary>
        /// Scans htJudge in key order and returns the first key whose list contains val. Example:
        /// "C43" does not appear in lists 1 to 12, but it does appear in list 13, so the result is
        /// 13. If no list matches, the loop ends with JudgeNo equal to htJudge.Count. It returns 0
        /// only when htJudge is empty.
        /// </summary>
        private int GetJudgeNo(string val)
        {
            int JudgeNo = 0;
            for (int i = 1; i <= htJudge.Count; i++)
            {
                JudgeNo = i;
                if (htJudge[i].Contains(val))
                {
                    break;
                }
            }
            return JudgeNo;
        }

        #region Trivia Pad Commands
        /// <summary>
        /// boolUndo is one-shot. Its value is copied and then cleared, so only the next press after
        /// it is set is treated as an undo.
        /// </summary>
        private void TriviaPadCommand(RemoteEventArgs e) 
        {
            bool iUndo = boolUndo;

            if(boolUndo)
                boolUndo=false;

            // An undo is always a buzz undo, whatever button was pressed. It also skips the
            // judge-count check below.
            if (iUndo)
            {
                // frmActivePerformance is set to null when its form closes, so the
                // NullReferenceException means no performance form is open. The score is still
                // changed in that case.
                try
                {
                    frmActivePerformance.RemoveStrike();
                }
                catch (NullReferenceException ex)
                {
                    Console.WriteLine("Performance not started, no strikes on form");
                }
                FormulateScore(5, e.Remote, iUndo);

                return;
            }
            int remote = e.Remote;

            // Pads numbered above the judge count in txtJudges are ignored.
            if (remote > Convert.ToInt32(txtJudges.Text))
                return;

            switch (e.Button)
            {
                case Wireless.Buttons.A:
                    FormulateScore(4, remote);
                    break;
                case Wireless.Buttons.B:
                    FormulateScore(3, remote);
                    break;
                case Wireless.Buttons.C:
                    FormulateScore(2, remote);
                    break;
                case Wireless.Buttons.D:
                    FormulateScore(1, remote);
                    break;
                // The buzz is scored before a strike is added to the performance form. Scoring may
                // stop the media and voting when the buzz limit is reached.
                case Wireless.Buttons.Buzz:
                    FormulateScore(5, remote);
                    try
                    {
                        frmActivePerformance.AddStrike();
                    }
                    catch (NullReferenceException ex)
                    {
                        Console.WriteLine("Performance not started, no strikes on form");
                    }
                    break;


            }
        }
        #endregion

        /// <summary>
        /// Resets the file name and sets the media filter and starting folder.
        /// dgvPerformers_CellClick calls this before BrowseData, which clears the filter again
        /// after its dialog.
        /// </summary>
        private void FileExtensions()
        {
            openFileDialog1.FileName = "";
            string fltr = "All Media Types|*.wav;*.mp3;*.m3u;*.wma;*.avi;*.mpg;*.asx;*.wm;*.wma;*.wmx;*.wmv;*.mpeg;*.mov;*.3gp;*.mp4;*.m1v;*.mp2;*.mpv2;*.mkv;*.flv;*.jpg;*.jpeg;*.tif ;*.tiff;*.gif;*.bmp;*.wmf;*.png;|CDG or Zip Files (*.zip, *.cdg)|*.zip;*.cdg|All Files|*.*";
            openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFileDialog1.Filter = fltr;
        }

        private void f_FormClosed(object sender, FormClosedEventArgs e)
        {
            PerformanceEnds();
            // PerformanceEnds runs for any form this handler is attached to. The media button
            // label is reset only when the closing form is the MP3GPlayer form.
            if(sender is MP3GPlayer.Form1)
            {
                btnStartPerformance.Text = "Start Media";   
            }
        }

        private void frmActivePerformance_FormClosing(object sender, FormClosingEventArgs e)
        {
            PerformanceEnds();
            btnStartPerformance.Text = "Start Media";
            // Setting the field to null is what the NullReferenceException handlers in
            // TriviaPadCommand rely on to detect that no performance form is open.
            frmActivePerformance = null;
        }

        /// <summary>
        /// Writes 1-based numbers into the row headers, so the first row shows "1". It runs again
        /// after every insert, remove or move so the numbers stay in order.
        /// </summary>
        private void setRowNumber(DataGridView dgv)
        {
            dgv.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            foreach (DataGridViewRow row in dgv.Rows)
            {
                row.HeaderCell.Value = string.Format("{0}", row.Index + 1);
                row.HeaderCell.Style.Font = new Font("Calibri", 12.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }
        }

        /// <summary>
        /// The grid always holds exactly MaxPerformers rows, which start out blank. PopulateGrid,
        /// DeleteData and btnDown_Click all depend on that fixed count.
        /// </summary>
        private void BuildEmptyGrid()
        {
            dgvPerformers.Rows.Clear();
            dgvPerformers.Rows.Add(MaxPerformers);
            setRowNumber(dgvPerformers);
            dgvPerformers.AutoGenerateColumns = false;
        }

        /// <summary>
        /// The grid and judge tiles are built before PopulateJudgeNo fills the code table used by
        /// GetJudgeNo.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            this.FormBorderStyle = FormBorderStyle.Sizable;
            BuildEmptyGrid();
            PopulateJudgesResult();
            PopulateAppFlow();
            PopulateJudgeNo();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            frmMessageBox.GetInstance().lblMsg.Text = "Are you sure you want to clear the list of Performers ?";
            // Clearing happens only when the shared message box returns Yes.
            if (frmMessageBox.GetInstance().ShowDialog(this) == DialogResult.Yes)
            {
                BuildEmptyGrid();

                // Voting is reset and both boards are closed only when voting was active.
                // Otherwise only the grid is cleared.
                if (votingEnabled)
                {
                    btnStartVote.Text = "Start Voting";
                    lblVoting.Text = "Voting Deactivated";
                    LanbeVex.Forms.frmResultBoard.Instance.Close();
                    LanbeVex.Forms.frmScoreBoard.Instance.Close();
                    votingEnabled = false;
                }
            }
        }

        /// <summary>
        /// Returns false on any read or parse failure but still repopulates the grid from
        /// performerList, which then holds whatever it held before. DTD processing and external
        /// resolution are turned off for the loaded file.
        /// </summary>
        private bool DeserializeObjects(string FilePath)
        {
            Boolean bResult = true;
            try
            {
                System.Xml.Serialization.XmlSerializer deserializer = new XmlSerializer(typeof(List<Performers>));
                using (TextReader tr = new StreamReader(FilePath))
                {
                    performerList = (List<Performers>)deserializer.Deserialize(XmlReader.Create(tr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }));
                    tr.Close();
                }
                deserializer = null;
            }
            catch (Exception ex)
            {
                bResult = false;
            }
            // This runs on both the success path and the failure path.
            PopulateGrid();
            return bResult;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "Talent Hunt Files|*.Xml|All Files|*.*";
            // Opening starts in the "Talent List" folder next to the executable.
            openFileDialog1.InitialDirectory = Application.StartupPath + @"\Talent List";
            if ((openFileDialog1.ShowDialog() == DialogResult.OK))
            {
                if (!DeserializeObjects(openFileDialog1.FileName))
                    MessageBox.Show("Data can't be opened", "Talent Hunt", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The grid is copied into performerList before writing, so the file always reflects what is
        /// shown. Rows with an empty name are skipped.
        /// </summary>
        private bool SerializeObjects(string filePath)
        {
            // LoadFromGrid clears performerList and rebuilds it, so earlier entries are discarded.
            LoadFromGrid();
            Boolean bResult = true;
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new XmlSerializer(typeof(List<Performers>));
                // The using block closes the file even when the serializer throws.
                using (TextWriter tw = new StreamWriter(filePath))
                {
                    serializer.Serialize(tw, performerList);
                    tw.Close();
                }
                serializer = null;
            }
            catch (Exception ex)
            {
                bResult = false;
            }
            return bResult;
        }
        
        /// <summary>
        /// Assumes performerList has no more entries than MaxPerformers; extra entries index past the
        /// fixed rows and throw.
        /// </summary>
        private void PopulateGrid()
        {
            int i = 0;
            BuildEmptyGrid();
            foreach (Performers lst in this.performerList)
            {
                dgvPerformers.Rows[i].Cells["PerformerName"].Value = lst.PlayerName;
                dgvPerformers.Rows[i].Cells["MediaFile"].Value = lst.MediaPath;
                // The visible media text is the file name without folder or extension. Example: a
                // path ending in "\music\song.mp3" shows "song".
                dgvPerformers.Rows[i].Cells["MediaText"].Value = Path.GetFileNameWithoutExtension(lst.MediaPath);
                i++;
            }

            // The bio display is refreshed after the rows are filled, when row 0 may hold a
            // different performer.
            ShowPerformersBio();
        }

        /// <summary>
        /// Rebuilds performerList in grid order. A row is kept only if its name is not null, not
        /// DBNull and not empty. A missing media file becomes an empty string through
        /// Convert.ToString.
        /// </summary>
        private void LoadFromGrid()
        {
            performerList.Clear();
            foreach (DataGridViewRow dr in dgvPerformers.Rows)
            {
                Performers lst = new Performers();
                if ((dr.Cells["PerformerName"].Value != null) && !(dr.Cells["PerformerName"].Value.Equals(DBNull.Value)))
                {
                    if (!string.IsNullOrEmpty(dr.Cells["PerformerName"].Value.ToString()))
                    {
                        lst.PlayerName = dr.Cells["PerformerName"].Value.ToString();
                        lst.MediaPath = Convert.ToString(dr.Cells["MediaFile"].Value);
                        performerList.Add(lst);
                    }
                }
            }
        }

        private void BrowseData(int RowIndex)
        {
            bool canBrowse = true;
            openFileDialog1.InitialDirectory = OldDir;
            
            // A row after the first can be browsed only once the row above it has media text,
            // which makes the user fill rows from the top. Row 0 can always be browsed.
            if (RowIndex > 0) 
            {
                if ((Convert.ToString(dgvPerformers.Rows[RowIndex - 1].Cells["MediaText"].Value).Trim().Equals("")))
                {
                    canBrowse = false;
                }
            }
            if (canBrowse)
            {
                // When the row already has a file, the dialog opens in that file's folder rather
                // than the last folder used.
                if (!Convert.ToString(dgvPerformers.Rows[RowIndex].Cells["MediaFile"].Value).Trim().Equals(""))
                    openFileDialog1.InitialDirectory = Path.GetDirectoryName(dgvPerformers.Rows[RowIndex].Cells["MediaFile"].Value.ToString());
              
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    dgvPerformers.Rows[RowIndex].Cells["MediaFile"].Value = openFileDialog1.FileName;
                    dgvPerformers.Rows[RowIndex].Cells["MediaText"].Value = Path.GetFileNameWithoutExtension(openFileDialog1.FileName);
                }
               // The filter is cleared after each browse, so FileExtensions must set it again
               // before the next one.
               openFileDialog1.Filter = "";
            }
           // OldDir remembers the folder of any non-empty chosen file name and becomes the
           // starting folder for the next browse.
           if (!String.IsNullOrEmpty(openFileDialog1.FileName))  OldDir = Path.GetDirectoryName(openFileDialog1.FileName);
        }

        private void DeleteData(int RowIndex)
        {
            // Only rows holding a name or media text trigger the confirmation. Rows with neither
            // are left alone.
            if ((dgvPerformers.Rows[RowIndex].Cells["PerformerName"].Value != null) || (dgvPerformers.Rows[RowIndex].Cells["MediaText"].Value != null))
            {
                if (MessageBox.Show("Are you sure to delete the selected row?", "Confirmation Required", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                    return;
                // Each removed row is replaced by a blank row at the end, which keeps the row
                // count at MaxPerformers. The headers are then renumbered.
                dgvPerformers.Rows.RemoveAt(RowIndex);
                dgvPerformers.Rows.Add(1);
                setRowNumber(dgvPerformers);
                dgvPerformers.Refresh();
            }
        }

        private void dgvPerformers_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on a row header or column header gives index -1 and is ignored.
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
                return;
            if (e.ColumnIndex == Browse.Index)
            {
                FileExtensions();
                BrowseData(e.RowIndex);
            }
            else if (e.ColumnIndex == Delete.Index)
            {
                DeleteData(e.RowIndex);
            }
        }

        /// <summary>
        /// DataGridViewRow.Clone copies the row's structure but not its cell values, so the values
        /// are copied across one by one.
        /// </summary>
        public DataGridViewRow CloneWithValues(DataGridViewRow row)
        {
            DataGridViewRow clonedRow = (DataGridViewRow)row.Clone();
            for (Int32 index = 0; index < row.Cells.Count; index++)
            {
                clonedRow.Cells[index].Value = row.Cells[index].Value;
            }
            return clonedRow;
        }

        /// <summary>
        /// The selected row is removed before the copy is inserted, so destinationIndex counts
        /// positions after the removal. Example: moving row 2 to index 3 removes it first, and the
        /// rows below shift up, so it lands after the row that was at index 3. Any exception, such
        /// as having no selected row, is caught and ignored.
        /// </summary>
        private void MoveRow(int destinationIndex)
        {
            try
            {
                DataGridViewRow drow = CloneWithValues(dgvPerformers.SelectedRows[0]);
                dgvPerformers.Rows.RemoveAt(dgvPerformers.SelectedRows[0].Index);
                dgvPerformers.Rows.Insert(destinationIndex, drow);
                dgvPerformers.ClearSelection();
                dgvPerformers.Rows[destinationIndex].Selected = true;
                dgvPerformers.CurrentCell = dgvPerformers.SelectedRows[0].Cells[0];
                setRowNumber(dgvPerformers);
                dgvPerformers.Refresh();
                // Moving rows can change which performer is in row 0, so the bio display is
                // refreshed.
                ShowPerformersBio();
            }
            catch (Exception ex)
            {
            }
        }

        private void btnTop_Click(object sender, EventArgs e)
        {
            MoveRow(0);
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // The first row cannot move up.
            if (dgvPerformers.SelectedRows[0].Index > 0)
            {
                MoveRow(dgvPerformers.SelectedRows[0].Index - 1);
            }
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            // The last of the MaxPerformers rows cannot move down.
            if (dgvPerformers.SelectedRows[0].Index < MaxPerformers - 1)
            {
                MoveRow(dgvPerformers.SelectedRows[0].Index + 1);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            saveFileDialog1.InitialDirectory = Application.StartupPath + @"\Talent List";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (SerializeObjects(saveFileDialog1.FileName))
                {
                    MessageBox.Show("Data has been saved successfully", "Talent Hunt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Data can't be saved", "Talent Hunt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Moves the selected row to the last row holding a name or media text, not to the last row
        /// of the grid. Example: rows 0 to 4 are filled and row 1 is selected. iMaxIndex is 4, and
        /// MoveRow(4) puts the row in the last filled position.
        /// </summary>
        private void btnBottom_Click(object sender, EventArgs e)
        {
            int iMaxIndex = 0;
            foreach (DataGridViewRow dr in dgvPerformers.Rows)
            {
                if (!(Convert.ToString(dr.Cells["PerformerName"].Value).Equals("")) || !(Convert.ToString(dr.Cells["MediaText"].Value).Equals("")))
                {
                    iMaxIndex = dr.Index;
                }
            }
            int iSelIndex = dgvPerformers.SelectedRows[0].Index;
            // Rows already at or below the last filled row stay where they are.
            if (iSelIndex < iMaxIndex)
            {
                MoveRow(iMaxIndex);
            }
        }

        #region Effects
        private void btnTop_MouseEnter(object sender, EventArgs e)
        {
            // ColorEffect is called on both enter and leave. Each call swaps the panel's two
            // colors, so leaving undoes what entering did. If the parent is not a DigiPanel,
            // nothing happens.
            ColorEffect((sender as PictureBox).Parent as DigiPanel);
        }
        private void ColorEffect(DigiPanel pnl)
        {
            if (pnl != null)
            {
                Color tempColor = pnl.Color1;
                pnl.Color1 = pnl.Color2;
                pnl.Color2 = tempColor;
            }
        }
        private void ClickedEffect(PictureBox btn)
        {
            btn.BorderStyle = BorderStyle.Fixed3D;
        }
        private void ClickedEffectReleased(PictureBox btn)
        {
            btn.BorderStyle = BorderStyle.None;
        }
        private void btnTop_MouseLeave(object sender, EventArgs e)
        {
            ColorEffect((sender as PictureBox).Parent as DigiPanel);
        }

        private void btnTop_MouseDown(object sender, MouseEventArgs e)
        {
            ClickedEffect(sender as PictureBox);
        }

        private void btnTop_MouseUp(object sender, MouseEventArgs e)
        {
            ClickedEffectReleased(sender as PictureBox);
        }
        #endregion

        /// <summary>
        /// The overlay is shown only while the toggle button's text starts with " Hide" (leading
        /// space included) and the box holds non-blank text. In any other case the button is reset
        /// to its show state and the overlay is closed. This means emptying the box hides the
        /// overlay.
        /// </summary>
        private void txtQuickBox_TextChanged(object sender, EventArgs e)
        {
            if (dbtnQuickText.Text.StartsWith(" Hide") && txtQuickBox.Text.Trim().Length>0)
            {
                frmQuickText.GetInstance().lblQucikText.Text = txtQuickBox.Text;
                frmQuickText.GetInstance().Show();
                txtQuickBox.Focus();
            }
            else
            {
                dbtnQuickText.Text = "Show\nQuick\n Text";
                frmQuickText.GetInstance().Close();
                txtQuickBox.Focus();
            }
        }
      
        private void PopulateJudgesResult()
        {
            htResults = new Dictionary<int, UCResult>();
            int iKey = 0;
            foreach (Control ctrl in tblPnlResult.Controls)
            {
                if (ctrl is UCResult)
                {
                    // TrimStart removes every leading character that appears in "ucResult". A name
                    // like "ucResult12" gives key 12, so each tile's name must end in its judge
                    // number.
                    iKey = Convert.ToInt32(ctrl.Name.TrimStart("ucResult".ToCharArray()));
                    htResults.Add(iKey, ctrl as UCResult);
                    htResults[iKey].lblMarks.Text = "";
                    htResults[iKey].lblNo.Text = iKey.ToString();
                }
            }
        }
        /// <summary>
        /// Updates only the tiles of judges present in lresult, and skips judge ids that have no
        /// tile. Other tiles keep their text until ClearResultBreakup empties them.
        /// </summary>
        private void PopulateTriviaCubeResult(List<JudgeScore> lresult)
        {
            if (lresult != null)
            {
                foreach (JudgeScore res in lresult)
                {
                    if(htResults.ContainsKey(res.JudgeId))
                    {
                       htResults[res.JudgeId].lblMarks.Text = res.ScoreGiven.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Blanks the marks on every tile in htResults.
        /// </summary>
        private void ClearResultBreakup()
        {
            foreach (UCResult ucres in htResults.Values)
            {
                ucres.lblMarks.Text = "";
            }
        }
    }
}
