/*
 * Tests the scoreboard, card, numeric text box and font combo box controls by building them in
 * code and inspecting child controls found by name. The scoreboard tests check how cards are
 * numbered, how they fill a grid whose leftover cards share a nested bottom row, and that earlier
 * cards and their scores survive a count change or a renaming. The card tests run a message loop
 * so the blink timer can tick and each color change can be recorded.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DigiUserControls;
using Xunit;

// The controls share Mono's one X11 connection: run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScoreBoardTests
{
    /// <summary>
    /// Searches direct children only; [0] throws if the panel is missing, which fails the test.
    /// </summary>
    static TableLayoutPanel Grid(UCScoreBoard board)
    {
        return (TableLayoutPanel)board.Controls.Find("tblPnlPocketContainer", false)[0];
    }

    /// <summary>
    /// Searches all descendants for the header text box.
    /// </summary>
    static string Header(UCCard card)
    {
        return card.Controls.Find("txtHeader", true)[0].Text;
    }

    // Checks the layout rule: rows x columns of the grid, full rows filled in card order, and
    // the leftover cards in one row spanning the grid's bottom row.
    static void AssertLayout(UCScoreBoard board, int cards, int rows, int columns, int lastRowCards)
    {
        TableLayoutPanel grid = Grid(board);
        Assert.Equal(rows, grid.RowCount);
        Assert.Equal(columns, grid.ColumnCount);
        // For example, 7 cards in 3 columns with 1 left over: cards 1 to 6 fill two full rows,
        // card 6 at column 2, row 1, and card 7 sits alone in the nested panel in grid row 2,
        // which spans all 3 columns.
        int inFullRows = cards - lastRowCards;
        for (int i = 1; i <= cards; i++)
        {
            UCCard card = board.GetCardById(i.ToString());
            if (i <= inFullRows)
            {
                Assert.Same(grid, card.Parent);
                // Full-row cards go left to right: column (i - 1) % columns, row (i - 1) /
                // columns.
                Assert.Equal(new TableLayoutPanelCellPosition((i - 1) % columns, (i - 1) / columns), grid.GetCellPosition(card));
            }
            else
            {
                // Leftover cards are not in the grid itself but in a one-row panel that the grid
                // holds.
                TableLayoutPanel lastRow = (TableLayoutPanel)card.Parent;
                Assert.Same(grid, lastRow.Parent);
                Assert.Equal(lastRowCards, lastRow.ColumnCount);
                Assert.Equal(new TableLayoutPanelCellPosition(i - 1 - inFullRows, 0), lastRow.GetCellPosition(card));
                Assert.Equal(new TableLayoutPanelCellPosition(0, rows - 1), grid.GetCellPosition(lastRow));
                Assert.Equal(columns, grid.GetColumnSpan(lastRow));
            }
        }
        // A card number past the total has no card.
        Assert.Null(board.GetCardById((cards + 1).ToString()));
    }

    [Fact]
    public void TotalCardsBuildsNumberedJudgeCards()
    {
        var board = new UCScoreBoard { TotalCards = 7 };
        for (int i = 1; i <= 7; i++)
            Assert.Equal("Judge # " + i, Header(board.GetCardById(i.ToString())));
        AssertLayout(board, 7, 3, 3, 1);
    }

    /// <summary>
    /// Full rows times columns plus the leftover make up the count, and the leftover row adds to
    /// rows only when there is one: 37 = 5 × 7 + 2 fills 6 rows, and 47 = 6 × 7 + 5 fills 7.
    /// </summary>
    [Theory]
    [InlineData(1, 1, 1, 0)]
    [InlineData(2, 2, 1, 0)]
    [InlineData(3, 2, 2, 1)]
    [InlineData(9, 3, 3, 0)]
    [InlineData(11, 4, 3, 2)]
    [InlineData(17, 5, 4, 1)]
    [InlineData(25, 5, 5, 0)]
    [InlineData(37, 6, 7, 2)]
    [InlineData(47, 7, 7, 5)]
    public void RowsFollowTheCardCount(int cards, int rows, int columns, int lastRowCards)
    {
        AssertLayout(new UCScoreBoard { TotalCards = cards }, cards, rows, columns, lastRowCards);
    }

    [Fact]
    public void TotalCardsIsCappedAtFifty()
    {
        // Asked for 60, the board keeps 50, laid out as 5 full rows of 10.
        var board = new UCScoreBoard { TotalCards = 60 };
        Assert.Equal(50, board.TotalCards);
        AssertLayout(board, 50, 5, 10, 0);
    }

    /// <summary>
    /// The added count may be negative: 7 less 3 leaves 4 cards in 2 full rows of 2, while 4 plus 3
    /// and 9 plus 2 match the 7- and 11-card layouts above.
    /// </summary>
    [Theory]
    [InlineData(4, 3, 3, 3, 1)]
    [InlineData(7, -3, 2, 2, 0)]
    [InlineData(9, 2, 4, 3, 2)]
    public void AddupMorePlayersKeepsEarlierCardsAndScores(int cards, int more, int rows, int columns, int lastRowCards)
    {
        var board = new UCScoreBoard { TotalCards = cards };
        var before = new List<UCCard>();
        for (int i = 1; i <= cards; i++)
        {
            before.Add(board.GetCardById(i.ToString()));
            // Each score is set to ten times its card number, so the check after the change can
            // tell every card's score apart.
            board.GetCardById(i.ToString()).Score = (i * 10).ToString();
        }

        board.AddupMorePlayers(more);

        Assert.Equal(cards + more, board.TotalCards);
        // Math.Min limits the check to the cards that survive a removal.
        for (int i = 1; i <= Math.Min(cards, cards + more); i++)
        {
            // Assert.Same shows that the surviving cards are the same objects, not rebuilt copies.
            Assert.Same(before[i - 1], board.GetCardById(i.ToString()));
            Assert.Equal((i * 10).ToString(), board.GetCardById(i.ToString()).Score);
        }
        // This runs only when cards were added, and checks that each new one gets a fresh numbered
        // header.
        for (int i = cards + 1; i <= cards + more; i++)
            Assert.Equal("Judge # " + i, Header(board.GetCardById(i.ToString())));
        AssertLayout(board, cards + more, rows, columns, lastRowCards);
    }

    [Fact]
    public void GetCardByIdReturnsTheCardOrNull()
    {
        var board = new UCScoreBoard { TotalCards = 3 };
        board.GetCardById("2").Score = "8";
        // Score is stored as the text of the card's content child.
        Assert.Equal("8", board.GetCardById("2").Controls.Find("txtContent", true)[0].Text);
        // Card numbers start at 1.
        Assert.Null(board.GetCardById("0"));
        Assert.Null(board.GetCardById("4"));
    }

    [Fact]
    public void RefreshPlayerNamesRenamesExistingCardsOnly()
    {
        var board = new UCScoreBoard { TotalCards = 3 };
        // Key "9" has no card, and renaming must not create one.
        board.PlayerNames = new Dictionary<string, string> { { "2", "Ann" }, { "9", "Bob" } };
        board.RefreshPlayerNames();
        Assert.Equal("Judge # 1", Header(board.GetCardById("1")));
        Assert.Equal("Ann", Header(board.GetCardById("2")));
        Assert.Null(board.GetCardById("9"));
    }
}

public class CardTests
{
    [Fact]
    public void HighlightHighestBlinksAndRestoresTheColors()
    {
        var card = new UCCard { BlinkFrequency = 100, StartColor = Color.Lime, EndColor = Color.White };
        // The blinking colors live on the inner content button, so they are read there.
        var content = (DigiButton)card.Controls.Find("txtContent", true)[0];
        // The list starts with the designed colors, so four entries mean that three switches were
        // seen.
        var seen = new List<Tuple<Color, Color>> { Tuple.Create(content.StartColor, content.EndColor) };
        var loop = new ApplicationContext();
        // Polls every 10 ms and records only changes, so each color state is listed once however
        // long it lasts.
        var watch = new Timer { Interval = 10 };
        var elapsed = Stopwatch.StartNew();
        watch.Tick += (s, e) =>
        {
            var colors = Tuple.Create(content.StartColor, content.EndColor);
            if (!seen[seen.Count - 1].Equals(colors))
                seen.Add(colors);
            // The 5-second limit ends the loop even if the blink never switches; the assert below
            // then fails instead of the test hanging.
            if (seen.Count == 4 || elapsed.ElapsedMilliseconds > 5000)
                loop.ExitThread();
        };

        card.HighlightHighest(true);
        watch.Start();
        // Runs a message loop on this thread until the tick handler calls ExitThread, which lets
        // both the polling timer and the card's own timer fire.
        Application.Run(loop);
        watch.Stop();
        // Stopping after the loop must restore the designed colors, as the last assert checks.
        card.HighlightHighest(false);

        var designed = Tuple.Create(Color.Firebrick, Color.Gold);
        var highlight = Tuple.Create(Color.Lime, Color.White);
        Assert.Equal(new[] { designed, highlight, designed, highlight }, seen);
        Assert.Equal(designed, Tuple.Create(content.StartColor, content.EndColor));
    }

    [Fact]
    public void StoppingWorksOnACardThatNeverBlinked()
    {
        var card = new UCCard();
        var content = (DigiButton)card.Controls.Find("txtContent", true)[0];

        // Stopping a blink that never started must leave the designed colors in place.
        card.HighlightHighest(false);

        Assert.Equal(Tuple.Create(Color.Firebrick, Color.Gold), Tuple.Create(content.StartColor, content.EndColor));
    }
}

public class NumericTextBoxTests
{
    [Theory]
    [InlineData("42", "42")]
    [InlineData("-7", "-7")]
    [InlineData("4a", "")]
    [InlineData("4-2", "")]
    [InlineData("1.5", "")]
    public void TakesWholeNumbersOnly(string typed, string kept)
    {
        var box = new NumericTextBox();
        box.Text = typed;
        // The box keeps only digits with an optional leading minus; anything else, even when it
        // begins with a valid number as "4a" does, clears the text.
        Assert.Equal(kept, box.Text);
    }
}

public class FontComboBoxTests
{
    [Fact]
    public void PopulateListsFamiliesThatANewItemOfTheSameNameSelects()
    {
        var box = new FontComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        // Each entry's text must equal its font family name.
        box.Populate(true);
        Assert.NotEmpty(box.Items);
        foreach (ComboBoxFontItem entry in box.Items)
            Assert.Equal(entry.Text, entry.Font.FontFamily.Name);

        var last = (ComboBoxFontItem)box.Items[box.Items.Count - 1];
        // A new item with the same name but a different size selects the existing entry, so
        // matching goes by family name, not by instance or size.
        box.SelectedItem = new ComboBoxFontItem { Text = last.Text, Font = new Font(last.Font.FontFamily, 42) };
        Assert.Equal(box.Items.Count - 1, box.SelectedIndex);
    }
}
