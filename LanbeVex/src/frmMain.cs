/*
 * Main window of a judged performance show: it keeps performers in a grid whose first row is the
 * current act, runs countdowns for the act and for post-act voting, and turns wireless judge
 * remote presses into strikes and scores. Remote presses arrive through the static
 * Transceiver.ButtonPressed event and are marshalled onto the UI thread. Only while votingEnabled
 * is set do they go to the pad or cube handler, chosen by the radio buttons. In cube mode
 * TriviaCubeCommandStartVoting first creates the current performer's Statistics entry in
 * scoreList. Each later press then adds or undoes one judge's strike, updating that entry, the
 * judge boxes, the statistics grid, the performance form and the result board. System.Timers
 * callbacks run off the UI thread, so each re-invokes itself there and swallows exceptions raised
 * while the form is closing.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Timers;
using System.Threading.Tasks;
using System.Media;
using System.Drawing;
using WMPLib;
using CountDown;
using Wireless;
using MP3GPlayer;

namespace LanbeVex
{
    public partial class frmMain : Wireless.Transceiver.AwareForm
    {
        /// <summary>
        /// Backing field for Instance; a disposed form is replaced rather than reused.
        /// </summary>
        private static frmMain _Instance = null;

        public static frmMain Instance
        {
            get
            {
                // Creates a new form when none exists yet or the last one was disposed, for
                // example after being closed, so callers never get a disposed window back.
                return null == _Instance || _Instance.IsDisposed == true ?
                    _Instance = new frmMain() : _Instance;
            }
        }
        private int MaxPerformers = 50;
        /// <summary>
        /// Counts down the current act; tickDown copies its text to every display that shows time.
        /// </summary>
        private CountDown.CountDown performanceTimer;
        /// <summary>
        /// Post-performance vote countdown whose text postVoteCountDown copies into
        /// lblPostVoteTime.
        /// </summary>
        private CountDown.CountDown postPerformanceVoteTimer; 
        private List<Classes.Performers> performerList;
        /// <summary>
        /// Media window of the running act; null when none is open, which the strike and score code
        /// either checks for or catches.
        /// </summary>
        private LanbeVex.Forms.MediaForm frmActivePerformance = null;
        /// <summary>
        /// Blinks lblVoting every 500 ms through voteFlash, so one on-off cycle takes one second.
        /// </summary>
        private System.Timers.Timer tmrVoteFlash = new System.Timers.Timer();
        /// <summary>
        /// One-shot delay: one second after being started it enables btnStartVote through
        /// enableVote.
        /// </summary>
        private System.Timers.Timer tmrVoteDelay = new System.Timers.Timer();
        /// <summary>
        /// Gate checked by RemoteCommand; while false, every remote press is dropped.
        /// </summary>
        private bool votingEnabled = false;
        private Task buzzInTask;
        /// <summary>
        /// The 25 judge boxes in judge order: index i belongs to judge i + 1, which
        /// TriviaCubeCommand relies on when it colors pbxLstJudgeResults[judgeId - 1].
        /// </summary>
        private List<PictureBox> pbxLstJudgeResults = new List<PictureBox>();
        /// <summary>
        /// Lower-case image file extensions, filled in by the constructor.
        /// </summary>
        private List<string> piclist;
        /// <summary>
        /// Set by judgeToggle when the clicked judge box was red; TriviaCubeCommand reads it once
        /// and clears it, turning that press into an undo.
        /// </summary>
        private bool boolUndo = false;
        private Dictionary<int, DigiUserControls.UCResult> htResults;
        /// <summary>
        /// Statistics per performer, keyed by the trimmed name from the first performer grid row;
        /// each voting handler creates the dictionary when it is still null.
        /// </summary>
        Dictionary<string, LanbeVex.Classes.Statistics> scoreList = null;
        Dictionary<int, List<string>> htJudge = new Dictionary<int, List<string>>();
        string OldDir = "";
        private Task setLEDTask = null;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel pnlNavigation;
        private TableLayoutPanel pnlPerformers;
        private DigiUserControls.DigiButton btnSave;
        private DigiUserControls.DigiButton btnOpen;
        private DigiUserControls.DigiButton btnClear;
        private DataGridView dgvPerformers;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private DigiUserControls.DigiPanel digiPanel1;
        private PictureBox btnTop;
        private DigiUserControls.DigiPanel digiPanel4;
        private PictureBox btnBottom;
        private DigiUserControls.DigiPanel digiPanel2;
        private PictureBox btnUp;
        private DigiUserControls.DigiPanel digiPanel3;
        private PictureBox btnDown;
        private TableLayoutPanel tableLayoutPanel6;
        private Panel panel1;
        private RadioButton rdbTriviaCubes;
        private RadioButton rdbTriviaPads;
        private Panel panel2;
        private TableLayoutPanel pnlABC;
        private DigiUserControls.LabelAutoSizeFont labelAutoSizeFont1;
        private DigiUserControls.NumericTextBox txtC;
        private DigiUserControls.NumericTextBox txtB;
        private DigiUserControls.LabelAutoSizeFont labelAutoSizeFont2;
        private DigiUserControls.LabelAutoSizeFont labelAutoSizeFont3;
        private DigiUserControls.NumericTextBox txtA;
        private TableLayoutPanel tableLayoutPanel8;
        private Panel panel3;
        private Label label1;
        private DigiUserControls.NumericTextBox txtBuzz;
        private DigiUserControls.NumericTextBox txtD;
        private DigiUserControls.LabelAutoSizeFont labelAutoSizeFont4;
        private DigiUserControls.LabelAutoSizeFont labelAutoSizeFont5;
        private DigiUserControls.NumericTextBox txtTotalBuzz;
        private TableLayoutPanel tableLayoutPanel9;
        private Panel panel4;
        private DigiUserControls.NumericTextBox txtJudges;
        private Label label2;
        private TableLayoutPanel tableLayoutPanel10;
        private TableLayoutPanel tableLayoutPanel12;
        private TableLayoutPanel tblPnlResult;
        private DigiUserControls.UCResult ucResult25;
        private DigiUserControls.UCResult ucResult24;
        private DigiUserControls.UCResult ucResult23;
        private DigiUserControls.UCResult ucResult22;
        private DigiUserControls.UCResult ucResult21;
        private DigiUserControls.UCResult ucResult20;
        private DigiUserControls.UCResult ucResult19;
        private DigiUserControls.UCResult ucResult18;
        private DigiUserControls.UCResult ucResult17;
        private DigiUserControls.UCResult ucResult16;
        private DigiUserControls.UCResult ucResult15;
        private DigiUserControls.UCResult ucResult14;
        private DigiUserControls.UCResult ucResult13;
        private DigiUserControls.UCResult ucResult12;
        private DigiUserControls.UCResult ucResult11;
        private DigiUserControls.UCResult ucResult10;
        private DigiUserControls.UCResult ucResult9;
        private DigiUserControls.UCResult ucResult8;
        private DigiUserControls.UCResult ucResult7;
        private DigiUserControls.UCResult ucResult6;
        private DigiUserControls.UCResult ucResult5;
        private DigiUserControls.UCResult ucResult4;
        private DigiUserControls.UCResult ucResult3;
        private DigiUserControls.UCResult ucResult2;
        private DigiUserControls.UCResult ucResult1;
        private Label label5;
        private TableLayoutPanel tableLayoutPanel14;
        private TableLayoutPanel tableLayoutPanel16;
        private DataGridView dgvStatistics;
        private Label lblVoting;
        private ComboBox cmbBuzzers;
        private ComboBox cmbJudges;
        private TableLayoutPanel tableLayoutPanel11;
        private TextBox txtQuickBox;
        private DigiUserControls.DigiButton dbtnQuickText;
        private DigiUserControls.DigiButton dbtnFontSetting;
        private TableLayoutPanel tableLayoutPanel15;
        private DigiUserControls.DigiButton btnStartPerformance;
        private DigiUserControls.DigiButton dbtnStartPerformanceTime;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label lblMediaFile;
        private Label lblPerformerName;
        private Label lblNextPerformer;
        private PictureBox pbxAbout;
        private DigiUserControls.DigiButton btnStartVote;
        private DataGridViewTextBoxColumn PerformedName;
        private DataGridViewTextBoxColumn Points;
        private DataGridViewTextBoxColumn Buzzes;
        private DataGridViewTextBoxColumn Score;
        private DataGridViewTextBoxColumn ScorePerJudge;
        private TableLayoutPanel tableLayoutPanel17;
        private DigiUserControls.DigiButton btnClearStat;
        private DigiUserControls.DigiButton btnWinner;
        private Label label9;
        private DigiUserControls.DigiButton dbtnReload;
        private DigiUserControls.DigiButton dbtnShowHideJudgeResults;
        private ToolTip toolTip1;
        private Panel panel5;
        private TableLayoutPanel tableLayoutPanel4;
        private Label lblPostVoteTime;
        private ComboBox cbxVoteTime;
        private Label lblPostVote;
        private DataGridViewTextBoxColumn PerformerName;
        private DataGridViewTextBoxColumn MediaFile;
        private DataGridViewComboBoxColumn clmPeformerDuration;
        private DataGridViewTextBoxColumn clmTimeRemaining;
        private DataGridViewTextBoxColumn MediaText;
        private DataGridViewImageColumn Browse;
        private DataGridViewImageColumn Delete;
        public FormTools.Components.GSharpLabel lblDemoDeterrent;


        #region Properties

        private Color _Color1 = Color.Firebrick;
        private Color _Color2 = Color.Gold;
        private float _ColorAngle = 30F;

        /// <summary>
        /// Set to true by the constructor.
        /// </summary>
        public bool MainForm = false;

        #endregion

        #region Constructors

        /// <summary>
        /// Private, so the form can only be obtained through Instance.
        /// </summary>
        private frmMain()
        {
            MainForm = true;
            InitializeComponent();
            // Double buffering, with all painting done in WM_PAINT, reduces flicker on this
            // full-screen form.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            dbtnReload.Enabled = false;
            btnWinner.Enabled = false;
            cbxVoteTime.SelectedIndex = 0;

            // The secondary splash appears only once the main window is first shown, not while it
            // is still being built.
            this.Shown += (S, E) => LanbeVex.Forms.frmSecondarySplash.Instance.Show();
            //
            // tmrVoteFlash
            //
            tmrVoteFlash.Interval = 500;
            // AutoReset keeps the flash repeating until the timer is disabled.
            tmrVoteFlash.AutoReset = true;
            tmrVoteFlash.Elapsed += voteFlash;

            //
            // tmrVoteDelay
            //
            tmrVoteDelay.Interval = 1000;
            tmrVoteDelay.Elapsed += enableVote;
            // Fires once per start, so the vote button is enabled a single time after each delay.
            tmrVoteDelay.AutoReset = false;

            // Builds the 25 judge boxes before any remote press or click can color them.
            initializeJudgeResults();


            performerList = new List<Classes.Performers>();
            piclist = new List<string>(); //list image formats
            piclist.Add(".jpg");
            piclist.Add(".jpeg");
            piclist.Add(".tif");
            piclist.Add(".tiff");
            piclist.Add(".gif");
            piclist.Add(".bmp");
            piclist.Add(".wmf");
            piclist.Add(".png");

            // Static event subscription; presses can arrive on another thread, which
            // TransceiverButtonPressed deals with.
            Transceiver.ButtonPressed += TransceiverButtonPressed;

            this.WindowState = FormWindowState.Maximized;
            // Screen bounds include the taskbar area, so the window covers the whole primary
            // screen.
            this.Bounds = Screen.PrimaryScreen.Bounds;
        }
        #endregion

        #region Utility Methods

        /// <summary>
        /// Creates the 25 judge boxes on the first call and resets them on later calls. Indexing a
        /// list that is still too short throws ArgumentOutOfRangeException, and that catch adds the
        /// missing box. Because boxes are appended in loop order, index i always holds judge i + 1.
        /// </summary>
        private void initializeJudgeResults()
        {
            for (int i = 0; i < 25; i++)
            {
                try
                {
                    // Existing box: drop its strike color and any child controls.
                    pbxLstJudgeResults[i].BackColor = Color.Transparent;
                    pbxLstJudgeResults[i].Controls.Clear();
                }
                catch (ArgumentOutOfRangeException)
                {
                    PictureBox pbx = new PictureBox();
                    // The name carries the one-based judge number, which judgeToggle converts back
                    // to an int.
                    pbx.Name = (i + 1).ToString();
                    pbx.Click += judgeToggle;
                    pbx.BackColor = Color.Transparent;
                    // Placement starts at cell 3 of a seven-column grid, leaving the first three
                    // cells of row 0 free. Judge 1 (i = 0) lands in column 3, row 0; judge 5 (i =
                    // 4) in column 0, row 1; judge 25 (i = 24) gives 27, so column 6, row 3.
                    int col = (i + 3) % 7;
                    int row = (i + 3) / 7;
                    tblPnlResult.Controls.Add(pbx, col, row);
                    pbxLstJudgeResults.Add(pbx);
                }
            }
        }

        /// <summary>
        /// Lets the operator click a judge box to press that judge's button without using a remote.
        /// </summary>
        private void judgeToggle(object sender, EventArgs e)
        {
            // Clicks are ignored while the vote button still offers Start, that is, while voting
            // is not running.
            if (btnStartVote.Text.StartsWith("Start"))
                return;
            PictureBox box = (PictureBox)sender;
            // A red box already holds a strike, so this click is flagged as an undo for
            // TriviaCubeCommand.
            boolUndo = box.BackColor == Color.Red;
            // Simulates a judge button press for the judge number stored in the box name.
            Wireless.Transceiver.FakeBuzzIn(Convert.ToInt32(box.Name), Buttons.Judge);
        }

        /// <summary>
        /// Timer callback that blinks lblVoting. A transparent label turns red or green depending
        /// on its text, and a colored label goes back to transparent.
        /// </summary>
        private void voteFlash(object sender, ElapsedEventArgs e)
        {
            try
            {
                // System.Timers fires on a thread-pool thread, so the method calls itself again on
                // the UI thread before it touches any control.
                if (InvokeRequired)
                    Invoke(new delTimedEventHandler(voteFlash), new object[] { sender, e });
                else
                {
                    if (lblVoting.BackColor == Color.Transparent)
                    {
                        // Any other text leaves the label transparent, so it does not blink.
                        switch (lblVoting.Text)
                        {
                            case "Voting Deactivated":
                                lblVoting.BackColor = Color.Red;
                                break;
                            case "Voting Activated":
                                lblVoting.BackColor = Color.Green;
                                break;
                        }

                    }
                    else
                        lblVoting.BackColor = Color.Transparent;
                }
            }
            catch (ObjectDisposedException)
            {
                // The timer can still fire while the form is being disposed during shutdown; the
                // exception is logged and dropped.
                Console.WriteLine("Timer fired while closing: Exception caught.");
            }
            catch (NullReferenceException)
            {
                Console.WriteLine("Timer fired while closing: Exception caught.");
            }
        }

        /// <summary>
        /// Shows the remaining post-performance vote time, marshalled to the UI thread like the
        /// other timer callbacks.
        /// </summary>
        private void postVoteCountDown(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (InvokeRequired)
                    Invoke(new delTimedEventHandler(postVoteCountDown), new object[] { sender, e });
                else                    
                    lblPostVoteTime.Text = postPerformanceVoteTimer.ToString();                
            }
            catch (ObjectDisposedException)
            {
                Console.WriteLine("Timer fired while closing: Exception caught.");
            }
            catch (NullReferenceException)
            {
                Console.WriteLine("Timer fired while closing: Exception caught.");
            }
        }

        /// <summary>
        /// Pushes the remaining performance time to every display that shows it.
        /// </summary>
        private void tickDown(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (InvokeRequired)
                    Invoke(new delTimedEventHandler(tickDown), new object[] { sender, e });
                else
                {
                    // Row 0 of the performer grid is the current performer, so its remaining-time
                    // cell is the one updated.
                    dgvPerformers.Rows[0].Cells["clmTimeRemaining"].Value = performanceTimer.ToString();
                    if (frmActivePerformance != null)
                        frmActivePerformance.SetTime(performanceTimer.ToString());
                    // Cube mode shows the time on the result board, and pad mode on the score
                    // board.
                    if (rdbTriviaCubes.Checked)
                        LanbeVex.Forms.frmResultBoard.Instance.lblTimeRemaining.Text = performanceTimer.ToString();
                    else
                        LanbeVex.Forms.frmScoreBoard.Instance.lblTimeRemaining.Text = performanceTimer.ToString();
                }
            }
            catch (ObjectDisposedException)
            {
                Console.WriteLine("Timer fired while closing: Exception caught.");
            }
            catch (NullReferenceException)
            {
                Console.WriteLine("Timer fired while closing: Exception caught.");
            }
        }

        /// <summary>
        /// Callback of tmrVoteDelay; it re-enters on the UI thread to enable the vote button.
        /// </summary>
        private void enableVote(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (InvokeRequired)
                    Invoke(new delTimedEventHandler(enableVote), new object[] { sender, e });
                else
                    btnStartVote.Enabled = true;
            }
            catch (ObjectDisposedException)
            {
                Console.WriteLine("Timer fired while closing: Exception caught.");
            }
            catch (NullReferenceException)
            {
                Console.WriteLine("Timer fired while closing: Exception caught.");
            }
        }

        /// <summary>
        /// Switches a timer between running and stopped; setting Enabled to true starts it.
        /// </summary>
        private void toggle(System.Timers.Timer timer)
        {
            timer.Enabled = !timer.Enabled;
        }
        #endregion

        #region Button-Press/Press-And-Hold

        private void TransceiverButtonPressed(object sender, Wireless.Transceiver.RemoteEventArgs e)
        {
            // Invoke blocks the calling thread until RemoteCommand has run on the UI thread, so
            // the press is fully handled before the event call returns.
            if (InvokeRequired)
                Invoke(new Action<Wireless.Transceiver.RemoteEventArgs>(RemoteCommand), new object[] { e });
            else
                RemoteCommand(e);
        }

        #endregion

        /// <summary>
        /// Routes a press to the pad or cube handler; without votingEnabled the press is dropped.
        /// </summary>
        private void RemoteCommand(Wireless.Transceiver.RemoteEventArgs e)
        {
            if(votingEnabled)
                if (rdbTriviaPads.Checked)
                {
                    TriviaPadCommand(e);
                }
                else
                {
                    TriviaCubeCommand(e);
                } 
        }

        /// <summary>
        /// Opens cube voting for the current performer. Every judge from 1 to txtJudges starts with
        /// ScoreGiven 1, so with 5 judges Score and Points both start at 5, and each later strike
        /// subtracts one from Score.
        /// </summary>
        private void TriviaCubeCommandStartVoting()
        {
            if (scoreList == null)
                scoreList = new Dictionary<string, Classes.Statistics>();
            Classes.Statistics s = new Classes.Statistics(); //statistics and judges
            Classes.SerializableDictionary<int, Classes.JudgeScore> htJudgeScore = null;
            s.PerformedName = dgvPerformers.Rows[0].Cells["PerformerName"].Value.ToString().Trim();
            //if scoring is done already on present performer, exit
            if (scoreList.ContainsKey(s.PerformedName))
                return;

            // A performer already in scoreList keeps its earlier statistics, strikes included, so
            // opening voting for them again resets nothing.
            scoreList.Add(s.PerformedName, s);
            htJudgeScore = s.ScorePerJudge;


            //initialize judge per performer, where the score 1 for all judges per performer
            for (int i = 1; i <= Convert.ToInt32(txtJudges.Text); i++)
            {
                // txtJudges is parsed on each pass of the loop; a blank or non-numeric value makes
                // Convert.ToInt32 throw FormatException.
                Classes.JudgeScore js = new Classes.JudgeScore();
                js.JudgeId = i;
                js.ScoreGiven = 1;
                htJudgeScore.Add(i, js);
            }

            s.ScorePerJudge = htJudgeScore;
            // TriviaCubeCommand later changes Score but not Points, so Points keeps the starting
            // total.
            s.Score = htJudgeScore.Count;
            s.Points = htJudgeScore.Count;

            List<Classes.JudgeScore> lstJudgeResult = new List<Classes.JudgeScore>();
            lstJudgeResult.AddRange(s.ScorePerJudge.Values);
            PopulateTriviaCubeResult(lstJudgeResult);

            dgvStatistics.AutoGenerateColumns = false;
            List<Classes.Statistics> lstStatis = new List<Classes.Statistics>();
            lstStatis.AddRange(scoreList.Values);

            dgvStatistics.Columns["PerformedName"].DataPropertyName = "PerformedName";
            dgvStatistics.Columns["Buzzes"].DataPropertyName = "Buzzes";
            dgvStatistics.Columns["Points"].DataPropertyName = "Points";
            dgvStatistics.Columns["Score"].DataPropertyName = "Score";
            dgvStatistics.Columns["ScorePerJudge"].DataPropertyName = "ScorePerJudge";
            // Clearing DataSource first forces the grid to rebind to the new list, which holds
            // every performer scored so far.
            dgvStatistics.DataSource = null;
            dgvStatistics.DataSource = lstStatis;
        }

        /// <summary>
        /// Opens pad voting for the current performer. Unlike cube mode it adds no judge entries,
        /// so Score and Points take whatever count ScorePerJudge already holds.
        /// </summary>
        private void TriviaPadCommandStartVoting()
        {            
            if (scoreList == null)
                scoreList = new Dictionary<string, Classes.Statistics>();
            Classes.Statistics score = new Classes.Statistics();
            Classes.SerializableDictionary<int, Classes.JudgeScore> htJudgeScore = null;
            score.PerformedName = dgvPerformers.Rows[0].Cells["PerformerName"].Value.ToString().Trim();
            //if scoring is done already on present performer, exit
            if (scoreList.ContainsKey(score.PerformedName))
                return;

            scoreList.Add(score.PerformedName, score);
            htJudgeScore = score.ScorePerJudge;
            score.ScorePerJudge = htJudgeScore;
            score.Score = htJudgeScore.Count;
            score.Points = htJudgeScore.Count;

            List<Classes.JudgeScore> lstSScore = new List<Classes.JudgeScore>();
            lstSScore.AddRange(score.ScorePerJudge.Values);
            dgvStatistics.AutoGenerateColumns = false;
            List<Classes.Statistics> lstStatis = new List<Classes.Statistics>();
            lstStatis.AddRange(scoreList.Values);

            dgvStatistics.Columns["PerformedName"].DataPropertyName = "PerformedName";
            dgvStatistics.Columns["Buzzes"].DataPropertyName = "Buzzes";
            dgvStatistics.Columns["Points"].DataPropertyName = "Points";
            dgvStatistics.Columns["Score"].DataPropertyName = "Score";
            dgvStatistics.Columns["ScorePerJudge"].DataPropertyName = "ScorePerJudge";
            dgvStatistics.DataSource = null;
            dgvStatistics.DataSource = lstStatis;

            // The score shown on the performance form is taken from the last entry of the rebuilt
            // list.
            if (frmActivePerformance != null)
                frmActivePerformance.SetScore(lstStatis[lstStatis.Count - 1].Score.ToString());
        }

        /// <summary>
        /// Applies one cube press: either a judge's strike, or its undo when judgeToggle flagged a
        /// click on a red box. The current performer must already be in scoreList from
        /// TriviaCubeCommandStartVoting; that stored entry replaces the new Statistics created
        /// below.
        /// </summary>
        private void TriviaCubeCommand(Wireless.Transceiver.RemoteEventArgs e)
        {
            // The undo flag is copied and cleared at once, so it applies to this press only.
            bool localUndo = boolUndo;
            if(boolUndo)
                boolUndo = false;
            int judgeId = e.Remote;
            // Remotes numbered above the judge count are ignored; with txtJudges at 5, remote 6
            // does nothing.
            if (judgeId > Convert.ToInt32(txtJudges.Text))
                return;

            if (scoreList == null)
                scoreList = new Dictionary<string, Classes.Statistics>();
            Classes.Statistics s = new Classes.Statistics(); //statistics and judges
            Classes.SerializableDictionary<int, Classes.JudgeScore> htJudgeScore = null;
            s.PerformedName = dgvPerformers.Rows[0].Cells["PerformerName"].Value.ToString().Trim();
            //if scoring is done already on present performer, use its statistics
            if(scoreList.ContainsKey(s.PerformedName))
            {
                s = scoreList[s.PerformedName];
                htJudgeScore = s.ScorePerJudge;
            }

            // A judge who has already struck cannot strike again; only an undo gets past this
            // check for that judge.
            if (htJudgeScore.ContainsKey(judgeId) && htJudgeScore[judgeId].ScoreGiven == -1 && !localUndo)
                return;

            if (localUndo)
            {
                // With no performance form open, RemoteStrike throws NullReferenceException; it is
                // logged, so scoring still goes on.
                try
                {
                    frmActivePerformance.RemoveStrike();
                }
                catch (NullReferenceException)
                {
                    Console.WriteLine("Performance not started, no strikes on form");
                }
                Transceiver.SetLED(LEDState.BuzzResult, (byte)judgeId, 1);
                pbxLstJudgeResults[judgeId - 1].BackColor = Color.Transparent;//neutral
                // An undone strike is set to 0, not back to 1; the Buzzes and Score counters below
                // carry the correction.
                htJudgeScore[judgeId].ScoreGiven = 0;
                s.Buzzes -= 1;
                s.Score += 1;
            }
            else
            {           
                try
                {
                    frmActivePerformance.AddStrike();
                }
                catch (NullReferenceException)
                {
                    Console.WriteLine("Performance not started, no strikes on form");
                }             
                Transceiver.SetLED(LEDState.NextGenerationResult, (byte)judgeId, 1);
                pbxLstJudgeResults[judgeId - 1].BackColor = Color.Red;//strike
                htJudgeScore[judgeId].ScoreGiven  = -1;
                // Example with 5 judges: Score starts at 5. Two strikes give Buzzes 2 and Score 3,
                // and undoing one of them gives Buzzes 1 and Score 4.
                s.Buzzes += 1;
                s.Score -= 1;
            }

            dgvStatistics.AutoGenerateColumns = false;
            List<Classes.Statistics> lstStatis = new List<Classes.Statistics>();
            lstStatis.AddRange(scoreList.Values);

            dgvStatistics.Columns["PerformedName"].DataPropertyName = "PerformedName";
            dgvStatistics.Columns["Buzzes"].DataPropertyName = "Buzzes";
            dgvStatistics.Columns["Points"].DataPropertyName = "Points";
            dgvStatistics.Columns["Score"].DataPropertyName = "Score";
            dgvStatistics.Columns["ScorePerJudge"].DataPropertyName = "ScorePerJudge";
            dgvStatistics.DataSource = null;
            // Rebinding makes the grid show this performer's changed Buzzes and Score.
            dgvStatistics.DataSource = lstStatis;
            List<Classes.JudgeScore> lstJudgeResult = new List<Classes.JudgeScore>();
            lstJudgeResult.AddRange(s.ScorePerJudge.Values);
            if (frmActivePerformance != null)
                frmActivePerformance.SetScore(s.Score.ToString());
            PopulateTriviaCubeResult(lstJudgeResult);
            if (!localUndo)
            {
                // ShowX gets the strike count after the increment, so the first strike passes 1.
                // HideX below gets the count after the decrement, so undoing the second strike
                // passes 1.
                LanbeVex.Forms.frmResultBoard.Instance.ShowX(s.Buzzes);
                // The result board total is kept in step with s.Score by parsing its own label
                // text and subtracting one, or adding one on undo.
                LanbeVex.Forms.frmResultBoard.Instance.lblTotalScore.Text = (Convert.ToInt32(LanbeVex.Forms.frmResultBoard.Instance.lblTotalScore.Text) - 1).ToString();
            }
            else
            {
                LanbeVex.Forms.frmResultBoard.Instance.HideX(s.Buzzes);
                LanbeVex.Forms.frmResultBoard.Instance.lblTotalScore.Text = (Convert.ToInt32(LanbeVex.Forms.frmResultBoard.Instance.lblTotalScore.Text) + 1).ToString();
            }

            // Once strikes reach the total-buzz limit in cube mode, the media and then voting are
            // stopped by reusing the two button handlers with null arguments, each only while it
            // runs, as for pads, since ending the performance may itself stop voting.
            if (s.Buzzes >= Convert.ToInt32(txtTotalBuzz.Text) && rdbTriviaCubes.Checked)
            {
                if (btnStartPerformance.Text.StartsWith("Stop"))
                    btnStartPerformance_Click(null, null);
                if (btnStartVote.Text.StartsWith("Stop"))
                    btnStartVote_Click(null, null);
            }
        }
    }
}
