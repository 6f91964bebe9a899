/*
 * Drives the program's main window end to end: it reads and writes the window's private fields,
 * calls its private click handlers, feeds it handset presses, and checks the performer grid, the
 * statistics and the secondary windows it opens. Each test deletes the saved settings file, takes
 * the window from frmMain.Instance and names two performers. At the end it unhooks that window
 * from the handset event and disposes every open form. Modal dialogs are answered by a timer that
 * finds them while the handler waits, and timed behaviour is awaited by pumping messages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LanbeVex;
using LanbeVex.Classes;
using LanbeVex.Forms;
using Wireless;
using Xunit;

// The program's main window, driven as its operator and the handsets drive it: its own handlers
// are called (they are private, so through reflection) and handset presses come through
// Transceiver.FakeBuzzIn.
[Collection("frmMain")]
public class frmMainTests : IDisposable
{
    /// <summary>
    /// Reaches public and non-public, instance and static members for every reflection helper
    /// below.
    /// </summary>
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
    /// <summary>
    /// The window writes its settings and statistics here when it closes and reads them back when a
    /// new one is shown.
    /// </summary>
    static readonly string Settings = Path.Combine(Application.StartupPath, "LoadStartup.Xml");
    readonly frmMain main;

    public frmMainTests()
    {
        // Deleted before each test so no earlier test's saved settings leak in; File.Delete does
        // nothing when the file is missing.
        File.Delete(Settings);
        main = frmMain.Instance;
    }

    // The window as the operator first sees it, with two performers typed in.
    void Start()
    {
        main.Show();
        // Only rows 0 and 1 get names. Row 0 holds the performer who is up, and when a vote ends
        // the list shifts so the next performer takes row 0.
        Name(0, "Ann");
        Name(1, "Bob");
    }

    public void Dispose()
    {
        // Each test gets a new window; the old one stops hearing the handsets.
        typeof(Transceiver).GetEvent("ButtonPressed").RemoveEventHandler(null,
            Delegate.CreateDelegate(typeof(EventHandler<Transceiver.RemoteEventArgs>), main, "TransceiverButtonPressed"));
        // Disposing the window and then every form still open keeps one test's windows out of the
        // next test; ToList copies the collection because disposing changes OpenForms.
        main.Dispose();
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            f.Dispose();
    }

    /// <summary>
    /// GetField returns null for a wrong name, so a misspelt field fails with a
    /// NullReferenceException rather than a clear message.
    /// </summary>
    T Get<T>(string field) => (T)typeof(frmMain).GetField(field, Any).GetValue(main);
    /// <summary>
    /// Exceptions thrown inside the invoked method arrive wrapped in a TargetInvocationException.
    /// </summary>
    object Call(string method, params object[] args) => typeof(frmMain).GetMethod(method, Any).Invoke(main, args);
    /// <summary>
    /// Passes null for both the sender and the event args.
    /// </summary>
    void Click(string handler) => Call(handler, null, null);
    void Text(string field, string text) => Get<Control>(field).Text = text;
    DataGridViewRow Row(int i) => Get<DataGridView>("dgvPerformers").Rows[i];
    void Name(int row, string name) => Row(row).Cells["PerformerName"].Value = name;
    Statistics Stats(string name) => ((List<Statistics>)Get<DataGridView>("dgvStatistics").DataSource).Single(s => s.PerformedName == name);
    /// <summary>
    /// Judges are numbered from 1 and the list from 0.
    /// </summary>
    PictureBox JudgeBox(int judge) => Get<List<PictureBox>>("pbxLstJudgeResults")[judge - 1];
    // Clicking a red judge box takes back that judge's last press.
    void Undo(int judge) => Call("judgeToggle", JudgeBox(judge), EventArgs.Empty);

    /// <summary>
    /// Handles pending window messages every 20 ms, so timers and queued callbacks fire, until done
    /// returns true or the seconds run out. It does not fail on timeout, so callers assert
    /// afterwards.
    /// </summary>
    static void Pump(Func<bool> done, int seconds)
    {
        var until = DateTime.Now.AddSeconds(seconds);
        while (!done() && DateTime.Now < until)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    static string Media(string name)
    {
        // The GUID prefix keeps each file unique while the given extension stays at the end of the
        // name.
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + name);
        // The content is a small JPEG whatever the extension; the .mp3 case still expects a media
        // player, so the kind of media follows the file name.
        using (var bmp = new Bitmap(8, 8))
            bmp.Save(path, System.Drawing.Imaging.ImageFormat.Jpeg);
        return path;
    }

    [Fact]
    public void StartShowsTheMainWindowAndSplashAndRunsTheDemoNotice()
    {
        bool shown = false, maximized = false, splash = false;
        var program = typeof(frmMain).Assembly.GetType("LanbeVex.Program");
        main.Shown += (s, e) =>
        {
            shown = true;
            maximized = main.WindowState == FormWindowState.Maximized;
            // This runs inside Shown, so the splash gets up to 5 s to appear before the window is
            // closed and Main returns.
            Pump(() => frmSecondarySplash.Instance.Visible, 5);
            splash = frmSecondarySplash.Instance.Visible;
            main.Close();
        };
        // Standard input is set to empty, so any console read during startup ends at once instead
        // of waiting.
        Console.SetIn(new StringReader(""));

        // Main runs the window's message loop and returns only after the Shown handler closes the
        // window.
        program.GetMethod("Main", Any).Invoke(null, null);

        var demo = (System.Windows.Forms.Timer)program.GetField("tmrDemoSplash", Any).GetValue(null);
        var labels = (List<FormTools.Components.GSharpLabel>)program.GetField("DemoLabels", Any).GetValue(null);
        Assert.True(shown && maximized && splash);
        // The demo notice timer fires every 15 s, none of its four labels is visible after Main
        // returns, and the settings file exists because closing the window saved it.
        Assert.Equal(15000, demo.Interval);
        Assert.Equal(4, labels.Count);
        Assert.DoesNotContain(labels, l => l.Visible);
        Assert.True(File.Exists(Settings));
    }

    [Fact]
    public void PerformerListSavesAndOpensAsXmlAndMovesRows()
    {
        Start();
        string list = Path.GetTempFileName();
        Row(0).Cells["MediaFile"].Value = "/music/song.mp3";
        Row(0).Cells["MediaText"].Value = "song";
        // Selecting row 1 and moving it to the top swaps the two performers.
        Get<DataGridView>("dgvPerformers").Rows[1].Selected = true;
        Click("btnTop_Click");
        Assert.Equal("Bob", Row(0).Cells["PerformerName"].Value);

        Assert.True((bool)Call("SerializeObjects", list));
        // Empties the grid, so only the file can bring the rows back.
        Call("BuildEmptyGrid");
        Assert.True((bool)Call("DeserializeObjects", list));

        // The moved row's empty MediaText comes back as an empty string, not as null.
        Assert.Equal(new object[] { "Bob", "", "Ann", "song", "/music/song.mp3" }, new[] { Row(0).Cells["PerformerName"].Value,
            Row(0).Cells["MediaText"].Value, Row(1).Cells["PerformerName"].Value, Row(1).Cells["MediaText"].Value, Row(1).Cells["MediaFile"].Value });
        // The reloaded grid has 50 rows, not just the two that were saved.
        Assert.Equal(50, Get<DataGridView>("dgvPerformers").Rows.Count);
    }

    [Fact]
    public void SettingsAndStatisticsAreRestoredAtTheNextStart()
    {
        Start();
        Text("txtA", "9");
        Text("txtBuzz", "-4");
        // A combo index n picks n + 1: index 6 gives 7 judges and index 1 a limit of 2 buzzes, as
        // the new window shows in txtJudges and txtTotalBuzz.
        Get<ComboBox>("cmbJudges").SelectedIndex = 6;
        Get<ComboBox>("cmbBuzzers").SelectedIndex = 1;
        Get<RadioButton>("rdbTriviaCubes").Checked = true;
        Get<ComboBox>("cbxVoteTime").SelectedIndex = 2;
        Text("txtQuickBox", "Back soon");
        Options.QFont.FontSize = 90;
        // Starting the vote creates the statistics entry for the performer in row 0, which the
        // next window must restore.
        Click("btnStartVote_Click");
        // Closing saves everything to the settings file.
        main.Close();

        // Reset here so the font size checked below can only come from the saved file.
        Options.QFont = new FontSettings();
        // Once the old window is closed, Instance gives a new one that reads the saved file when
        // shown.
        var next = frmMain.Instance;
        next.Show();

        Assert.Equal(new[] { "9", "-4", "7", "2", "Back soon" }, new[] { "txtA", "txtBuzz", "txtJudges", "txtTotalBuzz", "txtQuickBox" }
            .Select(f => ((Control)typeof(frmMain).GetField(f, Any).GetValue(next)).Text));
        Assert.True(((RadioButton)typeof(frmMain).GetField("rdbTriviaCubes", Any).GetValue(next)).Checked);
        Assert.Equal(2, ((ComboBox)typeof(frmMain).GetField("cbxVoteTime", Any).GetValue(next)).SelectedIndex);
        Assert.Equal(90, Options.QFont.FontSize);
        Assert.Equal("Ann", ((List<Statistics>)((DataGridView)typeof(frmMain).GetField("dgvStatistics", Any).GetValue(next)).DataSource).Single().PerformedName);
        next.Dispose();
    }

    [Fact]
    public void MediaPlaysUntilTheRowsTimeIsUpThenVotingEndsAfterThePostVoteTime()
    {
        Start();
        Row(0).Cells["MediaFile"].Value = Media(".jpg");
        Row(0).Cells["MediaText"].Value = "photo";
        // "0.02" means 0 minutes and 2 seconds, the same minutes.seconds form in which "1.30"
        // reads as 1:30.
        Row(0).Cells["clmPeformerDuration"].Value = "0.02";
        // Index 1 sets the post-vote time that ends voting after the media closes.
        Get<ComboBox>("cbxVoteTime").SelectedIndex = 1;
        Click("btnStartVote_Click");
        Click("btnStartPerformance_Click");
        var media = Get<MediaForm>("frmActivePerformance");
        Assert.True(media.Visible);

        Click("dbtnStartPerformanceTime_Click");
        Assert.Equal("Stop Time", Get<Control>("dbtnStartPerformanceTime").Text);
        // Allows up to 6 s for the 2-second time to run out and close the media window.
        Pump(() => media.IsDisposed, 6);

        Assert.True(media.IsDisposed);
        Assert.Equal("0:00", Row(0).Cells["clmTimeRemaining"].Value);
        // When the time is up, the media and time buttons reset, but voting stays on until the
        // post-vote time passes.
        Assert.Equal(new[] { "Start Media", "Start Time", "Stop Voting" }, new[] { "btnStartPerformance", "dbtnStartPerformanceTime", "btnStartVote" }
            .Select(f => Get<Control>(f).Text));
        // Allows up to 8 s for the post-vote countdown to stop voting, after which the next
        // performer moves to row 0.
        Pump(() => Get<Control>("btnStartVote").Text == "Start Voting", 8);
        Assert.Equal("Start Voting", Get<Control>("btnStartVote").Text);
        Assert.Equal("Bob", Row(0).Cells["PerformerName"].Value);
    }

    [Fact]
    public void ATimeOfMinutesAndSecondsCountsDownFromBoth()
    {
        Start();
        Row(0).Cells["clmPeformerDuration"].Value = "1.30";

        Click("dbtnStartPerformanceTime_Click");
        Assert.Equal("1:30", Row(0).Cells["clmTimeRemaining"].Value);
        // The second click stops the count, so no timer is left running.
        Click("dbtnStartPerformanceTime_Click");
    }

    [Theory]
    [InlineData(".mp3", "AudioVideo")]
    [InlineData(null, "NonMedia")]
    public void StartMediaAsksForANameAndClosingTheWindowEndsThePerformance(string extension, string kind)
    {
        Start();
        // With no name, starting the media asks for one in a modal dialog, answered below with a
        // name and Yes.
        Name(0, null);
        // A null media file takes the non-media path, whose window holds no media player.
        Row(0).Cells["MediaFile"].Value = extension == null ? null : Media(extension);
        Row(0).Cells["MediaText"].Value = "tune";
        Answer<frmPerformerName>(ask => { ask.txtName.Text = "Cy"; ask.DialogResult = DialogResult.Yes; }, () => Click("btnStartPerformance_Click"));
        var media = Get<MediaForm>("frmActivePerformance");
        Assert.Equal("Cy", Row(0).Cells["PerformerName"].Value);
        Assert.Equal(kind == "AudioVideo", All(media).Any(c => c is AxWMPLib.AxWindowsMediaPlayer));
        Assert.Equal("Stop Media", Get<Control>("btnStartPerformance").Text);

        // Closing the media window must clear the main window's reference to it and reset the
        // button.
        media.Close();

        Assert.Null(Get<MediaForm>("frmActivePerformance"));
        Assert.Equal("Start Media", Get<Control>("btnStartPerformance").Text);
    }

    [Fact]
    public void PadsScoreOncePerJudgeAndABuzzCanBeUndone()
    {
        Start();
        // There are three judges, so handset 4's press below is ignored.
        Text("txtJudges", "3");
        Click("btnStartVote_Click");
        Transceiver.FakeBuzzIn(1, Buttons.A);
        // A second press from the same judge is ignored.
        Transceiver.FakeBuzzIn(1, Buttons.D);
        Transceiver.FakeBuzzIn(2, Buttons.C);
        Transceiver.FakeBuzzIn(3, Buttons.Buzz);
        Transceiver.FakeBuzzIn(4, Buttons.A);

        var ann = Stats("Ann");
        // Traced from the presses: judge 1's A counts 4 and judge 2's C counts 2, giving 6 points,
        // and judge 3's buzz counts -1, giving a score of 5 and one buzz.
        Assert.Equal(new[] { 6, 5, 1 }, new[] { ann.Points, ann.Score, ann.Buzzes });
        Assert.Equal(Color.Red, JudgeBox(3).BackColor);
        Assert.Equal("4", JudgeBox(1).Controls[0].Text);
        Assert.Equal(new[] { "4", "2", "-1" }, new[] { 1, 2, 3 }.Select(j => FindCard(j).Score));
        Assert.Equal("5", frmScoreBoard.Instance.lblTotalScore.Text);

        // Taking back judge 3's buzz lets that judge press again; B adds 3, so points and score
        // both become 4 + 2 + 3 = 9 and the buzz count returns to 0.
        Undo(3);
        Transceiver.FakeBuzzIn(3, Buttons.B);

        Assert.Equal(new[] { 9, 9, 0 }, new[] { ann.Points, ann.Score, ann.Buzzes });
        Assert.Equal(Color.Transparent, JudgeBox(3).BackColor);

        // Stopping the vote moves to the next performer, so later presses must not change the
        // earlier performer's statistics.
        Click("btnStartVote_Click");
        Assert.Equal("Bob", Row(0).Cells["PerformerName"].Value);
        Transceiver.FakeBuzzIn(1, Buttons.A);
        Assert.Equal(9, ann.Score);
    }

    /// <summary>
    /// Finds a judge's card on the score board window's board control.
    /// </summary>
    static DigiUserControls.UCCard FindCard(int judge) =>
        frmScoreBoard.Instance.Controls.Find("ucScoreBoard1", true).OfType<DigiUserControls.UCScoreBoard>().Single().GetCardById(judge.ToString());

    // With no media playing, the limit stops voting only; the next performer's media stays shut.
    [Theory]
    [InlineData(false, Buttons.Buzz)]
    [InlineData(true, Buttons.C)]
    public void BuzzOrStrikeLimitWithNoMediaStopsVotingAndOpensNoPerformance(bool cubes, Buttons strike)
    {
        Start();
        Get<RadioButton>("rdbTriviaCubes").Checked = cubes;
        // With a limit of 2, the first strike leaves voting running and the second stops it.
        Text("txtTotalBuzz", "2");
        Row(1).Cells["MediaFile"].Value = Media(".jpg");
        Row(1).Cells["MediaText"].Value = "photo";
        Click("btnStartVote_Click");
        Transceiver.FakeBuzzIn(1, strike);
        Assert.Equal("Stop Voting", Get<Control>("btnStartVote").Text);
        Transceiver.FakeBuzzIn(2, strike);

        Assert.Equal("Start Voting", Get<Control>("btnStartVote").Text);
        // Row 1 had media, but moving it up to row 0 must not open it.
        Assert.Null(Get<MediaForm>("frmActivePerformance"));
        Assert.Equal("Bob", Row(0).Cells["PerformerName"].Value);
        Assert.Equal(2, Stats("Ann").Buzzes);
        // Presses after voting has stopped are not counted.
        Transceiver.FakeBuzzIn(3, strike);
        Assert.Equal(2, Stats("Ann").Buzzes);
    }

    [Fact]
    public void WhenTheListRunsOutReloadBringsItBack()
    {
        Start();
        // Saves the list first; the reload below brings back what was saved.
        Assert.True((bool)Call("SerializeObjects", Path.GetTempFileName()));
        var reload = Get<Control>("dbtnReload");
        // Each start-and-stop pair moves one performer up, so two pairs use up both names.
        Click("btnStartVote_Click");
        Click("btnStartVote_Click");
        Assert.False(reload.Enabled);
        Click("btnStartVote_Click");
        Click("btnStartVote_Click");
        Assert.True(reload.Enabled);
        Assert.Null(Row(0).Cells["PerformerName"].Value);

        // Raises the button's protected OnClick, so its Click handlers run as they would for a
        // real click.
        typeof(Control).GetMethod("OnClick", Any).Invoke(reload, new object[] { EventArgs.Empty });

        Assert.Equal(new object[] { "Ann", "Bob" }, new[] { Row(0).Cells["PerformerName"].Value, Row(1).Cells["PerformerName"].Value });
    }

    [Fact]
    public void CubesStartEachJudgeAtOneAndStrikeUntilTheLimit()
    {
        Start();
        Get<RadioButton>("rdbTriviaCubes").Checked = true;
        Text("txtJudges", "4");
        Text("txtTotalBuzz", "2");
        Row(0).Cells["MediaFile"].Value = Media(".jpg");
        Row(0).Cells["MediaText"].Value = "photo";
        Click("btnStartVote_Click");
        Click("btnStartPerformance_Click");
        // Shows the judges' result board, the window whose total and X marks are checked below.
        Click("dbtnShowHideJudgeResults_Click");
        var ann = Stats("Ann");
        var board = frmResultBoard.Instance;
        Assert.True(board.Visible);
        // Each of the four judges starts at 1, so score and points both start at 4.
        Assert.Equal(new[] { 4, 4 }, new[] { ann.Score, ann.Points });
        Assert.Equal("4", board.lblTotalScore.Text);

        // Judge 2's first press, A, takes that judge's point and counts one strike; the B that
        // follows is ignored.
        Transceiver.FakeBuzzIn(2, Buttons.A);
        Transceiver.FakeBuzzIn(2, Buttons.B);
        Assert.Equal(new[] { 3, 1 }, new[] { ann.Score, ann.Buzzes });
        Assert.Equal(Color.Red, JudgeBox(2).BackColor);
        Assert.Equal("3", board.lblTotalScore.Text);
        Assert.Equal(1, CountX(board));

        // Taking the press back restores the point, the strike count and the board total, and
        // removes the X.
        Undo(2);
        Assert.Equal(new[] { 4, 0 }, new[] { ann.Score, ann.Buzzes });
        Assert.Equal("4", board.lblTotalScore.Text);
        Assert.Equal(0, CountX(board));

        // Two strikes reach the limit of 2: the score drops to 4 - 2 = 2, the media window closes
        // and the next performer is up.
        Transceiver.FakeBuzzIn(1, Buttons.C);
        Transceiver.FakeBuzzIn(3, Buttons.C);
        Assert.Equal(2, ann.Score);
        Assert.Null(Get<MediaForm>("frmActivePerformance"));
        Assert.Equal("Start Voting", Get<Control>("btnStartVote").Text);
        Assert.Equal("Bob", Row(0).Cells["PerformerName"].Value);
    }

    [Fact]
    public void AStrikeShowsTheScoreOfThePerformerOnStageAfterAnotherWasScored()
    {
        Start();
        // Row 2 repeats the first name, so after two votes, four clicks, that performer is back in
        // row 0 and on stage again.
        Name(2, "Ann");
        Get<RadioButton>("rdbTriviaCubes").Checked = true;
        Text("txtJudges", "4");
        for (int i = 0; i < 4; i++)
            Click("btnStartVote_Click");
        Assert.Equal("Ann", Row(0).Cells["PerformerName"].Value);
        Row(0).Cells["MediaFile"].Value = Media(".jpg");
        Row(0).Cells["MediaText"].Value = "photo";
        Click("btnStartVote_Click");
        Click("btnStartPerformance_Click");

        // One strike against four judges at 1 each leaves 3, the score the media window must show.
        Transceiver.FakeBuzzIn(1, Buttons.C);

        Assert.Equal("Score: 3", ((Control)typeof(MediaForm).GetField("lblScore", Any).GetValue(Get<MediaForm>("frmActivePerformance"))).Text);
    }

    [Fact]
    public void ClosingTheCubeBoardGivesEveryJudgeOfAPerformerWithoutStatisticsAScoreOfOne()
    {
        Start();
        Get<RadioButton>("rdbTriviaCubes").Checked = true;
        Text("txtJudges", "3");
        Click("btnStartVote_Click");
        Click("dbtnShowHideJudgeResults_Click");
        // Clearing the statistics leaves the current performer without an entry.
        Click("btnClearStat_Click");

        // Closing the cube board must then create that entry, with a score of 1 from each of the
        // three judges.
        frmResultBoard.Instance.Close();

        Assert.Equal(new[] { 1, 1, 1 }, Stats("Ann").ScorePerJudge.OrderBy(p => p.Key).Select(p => p.Value.ScoreGiven));
    }

    [Fact]
    public void ClearingTheListDuringACubeVoteEndsTheVoteAndClosesTheBoard()
    {
        Start();
        Get<RadioButton>("rdbTriviaCubes").Checked = true;
        Click("btnStartVote_Click");
        Click("dbtnShowHideJudgeResults_Click");
        var board = frmResultBoard.Instance;

        // Clearing asks for confirmation in a modal message box, answered Yes.
        Answer<frmMessageBox>(ask => ask.DialogResult = DialogResult.Yes, () => Click("btnClear_Click"));

        Assert.Equal("Start Voting", Get<Control>("btnStartVote").Text);
        Assert.True(board.IsDisposed);
        Assert.Null(Row(0).Cells["PerformerName"].Value);
    }

    /// <summary>
    /// Lists every descendant depth first, each control before its own children.
    /// </summary>
    static IEnumerable<Control> All(Control parent) =>
        parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

    /// <summary>
    /// Counts the visible strike marks on a board.
    /// </summary>
    static int CountX(Control board) => All(board).Count(c => c.Text == "X" && c.Visible);

    [Fact]
    public void StatisticsRowShowsItsJudgesScoresAndClearEmptiesThem()
    {
        Start();
        Click("btnStartVote_Click");
        // Judge 2 presses B and the vote is then stopped; the mark boxes stay empty until a
        // statistics row is picked.
        Transceiver.FakeBuzzIn(2, Buttons.B);
        Click("btnStartVote_Click");
        var results = Get<Dictionary<int, DigiUserControls.UCResult>>("htResults");
        Assert.Equal("", results[2].lblMarks.Text);

        // Clicking row 0 of the statistics fills in each judge's mark, 3 for judge 2's B.
        Call("dgvStatistics_CellClick", null, new DataGridViewCellEventArgs(0, 0));
        Assert.Equal("3", results[2].lblMarks.Text);

        Click("btnClearStat_Click");
        Assert.Empty((List<Statistics>)Get<DataGridView>("dgvStatistics").DataSource);
        Assert.Equal("", results[2].lblMarks.Text);
    }

    [Theory]
    [InlineData(3, "Bob")]
    [InlineData(7, null)]
    public void DeclareWinnerNamesTheHighestScoreOrShowsTheTie(int cyScore, string winner)
    {
        Start();
        Name(0, null);
        // The statistics are set directly here instead of being built by votes.
        Get<DataGridView>("dgvStatistics").DataSource = new List<Statistics> {
            new Statistics { PerformedName = "Ann", Score = 4 }, new Statistics { PerformedName = "Bob", Score = 7 },
            new Statistics { PerformedName = "Cy", Score = cyScore } };
        // With 3, the top score of 7 is unique and the winner window names that performer; with 7,
        // two performers share it and the tie window opens instead.
        Click("btnWinner_Click");

        Form shown = winner == null ? (Form)frmFlashPlayer.GetInstance() : frmFlashPlayer2.GetInstance();
        Assert.True(shown.Visible);
        // The winner button stays disabled until the shown window closes.
        Assert.False(Get<Control>("btnWinner").Enabled);
        if (winner != null)
            Assert.Equal(winner, frmFlashPlayer2.GetInstance().WinnerName);
        shown.Close();
        Assert.True(Get<Control>("btnWinner").Enabled);
    }

    [Fact]
    public void QuickTextShowsFollowsTheTextAndHides()
    {
        Start();
        Options.QFont.FontSize = 70;
        Text("txtQuickBox", "Interval");
        Click("dbtnQuickText_Click");
        var quick = frmQuickText.GetInstance();
        Assert.True(quick.Visible);
        // The quick text font size comes from Options.QFont.
        Assert.Equal(70, (int)quick.lblQucikText.Font.Size);

        // Editing the text box updates the open window at once.
        Text("txtQuickBox", "Back in 5");
        Assert.Equal("Back in 5", quick.lblQucikText.Text);

        Click("dbtnQuickText_Click");
        // Hiding may dispose the window or only hide it, so either result is accepted.
        Assert.True(quick.IsDisposed || !quick.Visible);
        Assert.StartsWith("Show", Get<Control>("dbtnQuickText").Text);
    }

    [Fact]
    public void AboutBoxOpens()
    {
        Start();
        bool seen = false;
        Answer<frmAbout>(about => { seen = true; about.Close(); }, () => Click("pbxAbout_Click"));
        Assert.True(seen);
    }

    // Answers the modal window that opens while the handler runs.
    static void Answer<T>(Action<T> answer, Action handler) where T : Form
    {
        // A Windows Forms timer ticks on this thread every 200 ms; it still fires while the
        // handler is blocked in a modal dialog, because that dialog runs its own message loop.
        var timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (form != null)
            {
                // Stopped before answering, so the answer runs once; if no dialog opens, the
                // handler simply returns and the timer is stopped below.
                timer.Stop();
                answer(form);
            }
        };
        timer.Start();
        handler();
        timer.Stop();
    }
}
