/*
 * Tests three of the program's classes without opening its windows: the countdown behind the
 * performance and post-vote timers, the XML round trip of the saved game state, and the score
 * comparison used to rank performers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using LanbeVex.Classes;
using Xunit;

public class LanbeVexTests
{
    // Set up as frmMain sets up its performance and post-vote countdowns.
    [Fact]
    public void CountDownTicksEverySecondAndEndsOnceAtZeroOffTheCallersThread()
    {
        // The arguments are minutes, then seconds; 0 and 2 give a two-second count, shown as
        // "0:02".
        var timer = new CountDown.CountDown(0, 2);
        var shown = new List<string>();
        int ends = 0, endThread = 0;
        var ended = new ManualResetEventSlim();
        timer.autoToggle = true;
        // The handler runs on the timer's thread, hence the lock around the shared list.
        timer.Handler = (s, e) => { lock (shown) shown.Add(timer.ToString()); };
        timer.CountdownEnd += (s, e) => { endThread = Thread.CurrentThread.ManagedThreadId; ends++; ended.Set(); };

        Assert.Equal("0:02", timer.ToString());
        timer.Toggle();
        Assert.True(timer.Running);
        // Waits up to 10 s for the end event; the extra 1.5 s then gives any further tick or
        // second end event time to show up.
        Assert.True(ended.Wait(10000));
        Thread.Sleep(1500);

        // The starting value is not reported; one tick per second gives 0:01, then 0:00.
        Assert.Equal(new[] { "0:01", "0:00" }, shown);
        Assert.Equal(1, ends);
        Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, endThread);
        // With autoToggle set, reaching zero leaves the timer stopped.
        Assert.False(timer.Running);
        // Seconds are padded to two digits.
        Assert.Equal("1:05", new CountDown.CountDown(1, 5).ToString());
    }

    // What SaveAppFlow writes to LoadStartup.Xml and PopulateAppFlow reads back.
    [Fact]
    public void GameStatusRoundTripsThroughXmlWithScoresAndFonts()
    {
        // The angle brackets in the notes check that markup characters are escaped and read back
        // unchanged.
        var saved = new GameStatus { A = 10, Buzz = -5, TotalJudges = 4, QuickTestNotes = "Break <5 min>", TriviaCubes = true };
        saved.PlayerList = new List<Performers> { new Performers { PlayerName = "Ann", MediaPath = "/media/ann.mp3" } };
        var ann = new Statistics { PerformedName = "Ann", Points = 10, Buzzes = 1, Score = 5 };
        ann.ScorePerJudge.Add(2, new JudgeScore { JudgeId = 2, ScoreGiven = 10 });
        ann.ScorePerJudge.Add(3, new JudgeScore { JudgeId = 3, ScoreGiven = -5 });
        saved.PlayersScore.Add(ann);
        saved.FontSettings.PlayerFont = (SerializableFont)new Font(FontFamily.GenericSerif, 42F, FontStyle.Bold | FontStyle.Underline);
        // The semi-transparent color checks that alpha survives the round trip as well.
        saved.FontSettings.FontColor = new[] { Color.Red, Color.FromArgb(128, 1, 2, 3) };
        saved.FontSettings.FontSize = 120;
        saved.FontSettings.Color2.LineColor = Color.Navy;

        var serializer = new XmlSerializer(typeof(GameStatus));
        var writer = new StringWriter();
        serializer.Serialize(writer, saved);
        var loaded = (GameStatus)serializer.Deserialize(new StringReader(writer.ToString()));

        Assert.Equal(new object[] { 10, -5, 4, "Break <5 min>", true }, new object[] { loaded.A, loaded.Buzz, loaded.TotalJudges, loaded.QuickTestNotes, loaded.TriviaCubes });
        Assert.Equal("/media/ann.mp3", loaded.PlayerList.Single().MediaPath);
        var score = loaded.PlayersScore.Single();
        Assert.Equal(new[] { "Ann", "10", "1", "5" }, new[] { score.PerformedName, score.Points.ToString(), score.Buzzes.ToString(), score.Score.ToString() });
        // Both the dictionary keys and the judge ids stored in the values must come back.
        Assert.Equal(new[] { "2:2=10", "3:3=-5" }, score.ScorePerJudge.Select(p => p.Key + ":" + p.Value.JudgeId + "=" + p.Value.ScoreGiven));
        var font = (Font)loaded.FontSettings.PlayerFont;
        Assert.Equal(new object[] { FontFamily.GenericSerif.Name, 42F, FontStyle.Bold | FontStyle.Underline }, new object[] { font.FontFamily.Name, font.SizeInPoints, font.Style });
        // Colors are compared by ARGB because Color equality also compares names, so a color
        // rebuilt from its value does not equal the named Color.Red.
        Assert.Equal(new[] { Color.Red.ToArgb(), Color.FromArgb(128, 1, 2, 3).ToArgb() }, loaded.FontSettings.FontColor.Select(c => c.ToArgb()));
        Assert.Equal(120, loaded.FontSettings.FontSize);
        Assert.Equal(Color.Navy.ToArgb(), loaded.FontSettings.Color2.LineColor.ToArgb());
    }

    // btnWinner_Click sorts the statistics with this and names the first one the winner.
    [Fact]
    public void ComparePlayerScorePutsTheHighestScoreFirst()
    {
        var scores = new List<Statistics>
        {
            new Statistics { PerformedName = "Ann", Score = 3 },
            new Statistics { PerformedName = "Bob", Score = 11 },
            new Statistics { PerformedName = "Cy", Score = -2 },
            new Statistics { PerformedName = "Di", Score = 7 }
        };

        // Sorted highest first: 11, 7, 3, then -2.
        scores.Sort(Statistics.ComparePlayerScore);

        Assert.Equal(new[] { "Bob", "Di", "Ann", "Cy" }, scores.Select(s => s.PerformedName));
    }
}
