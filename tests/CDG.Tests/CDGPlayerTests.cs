using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CDG;
using Xunit;

// Plays generated .CDG/.MP3 pairs through CDGPlayer into a shown PictureBox and labels.
public class CDGPlayerTests : IDisposable
{
    const int LoTable = 30, HiTable = 31, MemoryPreset = 1, BorderPreset = 2, Tile = 6, TileXor = 38,
              ScrollPreset = 20, ScrollCopy = 24;

    readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
    readonly Form form = new Form();
    readonly PictureBox box = new PictureBox { Size = new Size(300, 216) };
    readonly Label elapsed = new Label { Top = 220 }, duration = new Label { Top = 240 };
    readonly CDGPlayer player;

    public CDGPlayerTests()
    {
        Directory.CreateDirectory(dir);
        form.Controls.AddRange(new Control[] { box, elapsed, duration });
        form.Show();
        player = new CDGPlayer(box, elapsed, duration);
    }

    public void Dispose()
    {
        player.Stop();
        form.Dispose();
        Directory.Delete(dir, true);
    }

    // A 24-byte packet: command 0x09, instruction, 2 parity bytes, 16 data bytes, 4 parity bytes.
    static byte[] Packet(int instruction, params int[] data)
    {
        byte[] p = new byte[24];
        p[0] = 0x09;
        p[1] = (byte)instruction;
        for (int i = 0; i < data.Length; i++) p[4 + i] = (byte)data[i];
        return p;
    }

    // A 12-bit colour (4 bits each) as the two 6-bit bytes of a colour table entry.
    static int[] Colours(params int[] rgb)
    {
        List<int> data = new List<int>();
        for (int i = 0; i < rgb.Length; i += 3)
        {
            data.Add((rgb[i] << 2) | (rgb[i + 1] >> 2));
            data.Add(((rgb[i + 1] & 3) << 4) | rgb[i + 2]);
        }
        return data.ToArray();
    }

    static byte[] TilePacket(int instruction, int colour0, int colour1, int row, int col, int rowBits)
    {
        return Packet(instruction, new[] { colour0, colour1, row, col }.Concat(Enumerable.Repeat(rowBits, 12)).ToArray());
    }

    // Low table: 0 black, 1 red, 2 green, 3 blue, 4 white, 5-7 grey; high table: 8-15 yellow.
    static readonly byte[] Palette = Packet(LoTable, Colours(0, 0, 0, 15, 0, 0, 0, 15, 0, 0, 0, 15, 15, 15, 15, 8, 8, 8, 8, 8, 8, 8, 8, 8))
        .Concat(Packet(HiTable, Colours(15, 15, 0, 15, 15, 0, 15, 15, 0, 15, 15, 0, 15, 15, 0, 15, 15, 0, 15, 15, 0, 15, 15, 0))).ToArray();

    static readonly Color Red = Color.FromArgb(255, 0, 0), Green = Color.FromArgb(0, 255, 0),
                          Blue = Color.FromArgb(0, 0, 255), White = Color.FromArgb(255, 255, 255), Grey = Color.FromArgb(136, 136, 136);

    // Writes NAME.CDG (the packets, then empty packets up to the given length) and NAME.MP3.
    string WritePair(string name, int seconds, params byte[][] packets)
    {
        byte[] cdg = new byte[seconds * 300 * 24];
        int at = 0;
        foreach (byte[] p in packets)
        {
            Array.Copy(p, 0, cdg, at, p.Length);
            at += p.Length;
        }
        File.WriteAllBytes(Path.Combine(dir, name + ".CDG"), cdg);
        File.WriteAllBytes(Path.Combine(dir, name + ".MP3"), new byte[] { 0xFF, 0xFB });
        return Path.Combine(dir, name + ".CDG");
    }

    // Plays as the program's UI thread does, under the Windows Forms context (the test framework's
    // own context would hold the test open until the player's worker ends).
    void Play(string file)
    {
        SynchronizationContext saved = SynchronizationContext.Current;
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        try
        {
            player.Play(file, form.Handle);
        }
        finally
        {
            SynchronizationContext.SetSynchronizationContext(saved);
        }
    }

    static bool WaitFor(Func<bool> condition, int ms = 5000)
    {
        for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(20))
        {
            Application.DoEvents();
            if (condition()) return true;
        }
        return false;
    }

    Color Pixel(int x, int y)
    {
        Bitmap shown = box.Image as Bitmap;
        return shown == null ? Color.Empty : Color.FromArgb(shown.GetPixel(x, y).ToArgb());
    }

    // Waits until every listed pixel of the shown screen has its colour; (x, y, colour) triples.
    void AssertScreen(params object[] expected)
    {
        Func<bool> all = () => Enumerable.Range(0, expected.Length / 3)
            .All(i => Pixel((int)expected[3 * i], (int)expected[3 * i + 1]) == (Color)expected[3 * i + 2]);
        WaitFor(all);
        for (int i = 0; i < expected.Length; i += 3)
        {
            Assert.Equal((Color)expected[i + 2], Pixel((int)expected[i], (int)expected[i + 1]));
        }
    }

    static byte[][] Song = { Palette, Packet(MemoryPreset, 3, 0), Packet(BorderPreset, 1), TilePacket(Tile, 3, 2, 5, 10, 0x3F) };

    void AssertSongShown()
    {
        // Border on all four sides in the border preset's colour, blue inside, the green tile at
        // tile row 5, column 10 (pixel rows 60-71, columns 60-65).
        AssertScreen(0, 0, Red, 297, 100, Red, 150, 210, Red, 3, 100, Red, 100, 100, Blue, 62, 65, Green);
        Assert.Equal("1:05", duration.Text);
    }

    [Fact]
    public void PlayingAPairShowsTheScreenTheDurationAndARunningElapsedTime()
    {
        // Frames reach the picture box on its own thread, each one freeing the frame it replaces.
        bool checking = Control.CheckForIllegalCrossThreadCalls;
        Control.CheckForIllegalCrossThreadCalls = true;
        try
        {
            Play(WritePair("SONG", 65, Song));
            AssertSongShown();
            Image first = box.Image;
            Assert.True(WaitFor(() => elapsed.Text == "0:01"), elapsed.Text);
            Assert.NotSame(first, box.Image);
            Assert.Throws<ArgumentException>(() => first.Width);
        }
        finally
        {
            Control.CheckForIllegalCrossThreadCalls = checking;
        }
    }

    [Fact]
    public void AZipHoldingThePairPlaysTheSame()
    {
        WritePair("SONG", 65, Song);
        string unpacked = Path.Combine(dir, "unpacked");
        Directory.CreateDirectory(unpacked);
        string zip = Path.Combine(unpacked, "song.zip");
        using (ZipArchive archive = ZipFile.Open(zip, ZipArchiveMode.Create))
        {
            archive.CreateEntryFromFile(Path.Combine(dir, "SONG.CDG"), "SONG.CDG");
            archive.CreateEntryFromFile(Path.Combine(dir, "SONG.MP3"), "SONG.MP3");
        }
        Play(zip);
        AssertSongShown();
        Assert.True(File.Exists(Path.Combine(unpacked, "SONG.MP3")));
    }

    [Fact]
    public void WrongFilesAndReloadingAreRefused()
    {
        File.WriteAllText(Path.Combine(dir, "notes.txt"), "");
        Assert.Throws<InvalidMediaException>(() => Play(Path.Combine(dir, "notes.txt")));
        string lone = WritePair("LONE", 1);
        File.Delete(Path.Combine(dir, "LONE.MP3"));
        Assert.Throws<NoMatchingCompanionException>(() => Play(lone));

        // Play loads only an unloaded player, so the reload guard is reached through Load itself.
        string song = WritePair("SONG", 5, Song);
        Play(song);
        MethodInfo load = typeof(CDGPlayer).GetMethod("Load", BindingFlags.NonPublic | BindingFlags.Instance);
        var thrown = Assert.Throws<TargetInvocationException>(() => load.Invoke(player, new object[] { song, form.Handle }));
        Assert.IsType<PlayerAlreadyLoadedException>(thrown.InnerException);
    }

    [Fact]
    public void PauseHoldsPlayResumesStopEndsAndClears()
    {
        string song = WritePair("SONG", 65, Song);
        Play(song);
        Assert.True(WaitFor(() => player.dblLocation >= 300));
        player.Pause();
        WaitFor(() => false, 200);
        double held = player.dblLocation;
        WaitFor(() => false, 400);
        Assert.Equal(PlayState.Paused, player.plsPlayerState);
        Assert.Equal(held, player.dblLocation);

        Play(song);
        Assert.True(WaitFor(() => player.dblLocation >= held + 300));

        player.Stop();
        Assert.True(WaitFor(() => box.Image == null));
        Assert.Equal(PlayState.Stopped, player.plsPlayerState);
        Assert.Equal(LoadState.Unloaded, player.ldsPlayerLoaded);
    }

    [Fact]
    public void ASongPlayedToItsEndIsStoppedAndUnloadedAndPlaysAgainFromTheStart()
    {
        string song = WritePair("SONG", 1, Song);
        Play(song);
        Assert.True(WaitFor(() => player.ldsPlayerLoaded == LoadState.Unloaded));
        Assert.Equal(PlayState.Stopped, player.plsPlayerState);
        Assert.Equal("0:00", elapsed.Text);
        Play(song);
        AssertScreen(100, 100, Blue);
    }

    [Fact]
    public void StopTwiceThenAnotherFilePlaysThatFileFromItsStart()
    {
        Play(WritePair("SONG", 65, Song));
        Assert.True(WaitFor(() => player.dblLocation >= 300));
        player.Stop();
        player.Stop();
        Assert.Equal(0, player.dblLocation);
        Play(WritePair("OTHER", 2, Palette, Packet(MemoryPreset, 2, 0)));
        AssertScreen(100, 100, Green);
        Assert.Equal("0:02", duration.Text);
        Assert.True(WaitFor(() => player.ldsPlayerLoaded == LoadState.Unloaded));
    }

    [Fact]
    public void ASongAnotherProgramIsReadingPlays()
    {
        string song = WritePair("SONG", 5, Song);
        using (File.OpenRead(song))
        {
            Play(song);
        }
        AssertScreen(100, 100, Blue);
    }

    [Fact]
    public void TileXorCombinesBothColoursWithTheScreen()
    {
        // On blue (3): the left three pixels of each row are set (3 ^ 1 = 2, green), the right
        // three are not (3 ^ 4 = 7, grey). A plain tile would give red and white.
        Play(WritePair("SONG", 5, Palette, Packet(MemoryPreset, 3, 0), TilePacket(TileXor, 4, 1, 5, 10, 0x38)));
        AssertScreen(61, 65, Green, 64, 65, Grey, 70, 65, Blue);
    }

    [Theory]
    [InlineData(ScrollPreset, 255, 255, 255)]
    [InlineData(ScrollCopy, 0, 255, 0)]
    public void ScrollingDownFillsOrWrapsTheUncoveredStrip(int instruction, int r, int g, int b)
    {
        // A green tile in the bottom tile row (204-215); two one-tile scrolls down bring the strip
        // that wrapped (copy) or was filled with colour 4 (preset) into view at rows 12-23.
        Play(WritePair("SONG", 5, Palette, Packet(MemoryPreset, 3, 0), TilePacket(Tile, 3, 2, 17, 10, 0x3F),
             Packet(instruction, 4, 0, 0x10), Packet(instruction, 4, 0, 0x10)));
        AssertScreen(62, 15, Color.FromArgb(r, g, b), 100, 15, instruction == ScrollCopy ? Blue : White, 62, 30, Blue);
    }

    [Fact]
    public void AFineScrollOffsetShiftsTheInnerScreenButNotTheBorder()
    {
        // A horizontal offset of 3 pixels shows the green tile (pixels 60-65) at 57-62; the right
        // border column stays in the border colour.
        Play(WritePair("SONG", 5, Palette, Packet(MemoryPreset, 3, 0), Packet(BorderPreset, 1), TilePacket(Tile, 3, 2, 5, 10, 0x3F),
             Packet(ScrollPreset, 4, 0x03, 0)));
        AssertScreen(58, 65, Green, 64, 65, Blue, 297, 100, Red);
    }

    [Fact]
    public void ColourTablesLoadTheLowAndHighHalves()
    {
        // Entry 1 of each half with green split across both bytes: low (15, 6, 0), high (4, 6, 9).
        Play(WritePair("SONG", 5, Packet(LoTable, Colours(0, 0, 0, 15, 6, 0)), Packet(HiTable, Colours(0, 0, 0, 4, 6, 9)),
             Packet(MemoryPreset, 9, 0), TilePacket(Tile, 1, 1, 5, 10, 0)));
        AssertScreen(100, 100, Color.FromArgb(68, 102, 153), 62, 65, Color.FromArgb(255, 102, 0));
    }
}
