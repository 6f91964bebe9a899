/*
 * Plays a karaoke track by pairing a CD+G packet file with its MP3: the audio plays through BASS
 * while a BackgroundWorker paces packet decoding against a Stopwatch. Decoded packets update a
 * 300x216 grid of 4-bit color indices, which render maps through a 16-entry color table into ARGB
 * values, and RGBImage turns those into a bitmap shown in the PictureBox. Play loads the pair when
 * nothing is loaded and starts the worker, Pause and Play flip the shared play state that the
 * worker polls, and Stop ends the worker and unloads. The grid, color table, scroll offsets and
 * location are changed on the worker thread, while the elapsed label and picture box are updated
 * through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing;
using Un4seen.Bass;
using Un4seen.Bass.AddOn.Fx;
using System.IO;

namespace CDG
{
    public class CDGPlayer
    {
        #region PUBLIC PROPERTIES
        /// <summary>
        /// Milliseconds of CDG data already rendered; setting it also rebuilds the m:ss elapsed
        /// text, for example 75,400 ms gives 75 seconds and "1:15".
        /// </summary>
        public double dblLocation
        {
            get { return _dblLocation; }
            private set 
            {
                _dblLocation = value;
                // Convert.ToInt32 rounds to a whole millisecond before the integer division
                // truncates to seconds.
                int seconds = (Convert.ToInt32(value) / 1000);
                int minutes = seconds / 60;
                seconds %= 60;
                strElapsed = minutes.ToString() + ":" + (seconds > 9 ? seconds.ToString() : "0" + seconds.ToString());
            }
        }
        /// <summary>
        /// Set from Load; unlike strElapsed it writes the label directly, without going through
        /// Invoke.
        /// </summary>
        public string strDuration
        {
            get { return _strDuration; }
            private set 
            { 
                _strDuration = value;
                if (lblDuration != null)
                {
                    lblDuration.Text = value;
                }
            }
        }
        /// <summary>
        /// Set from the worker thread by way of dblLocation, so the label write goes through
        /// strLblElapsed.
        /// </summary>
        public string strElapsed
        {
            get { return _strElapsed; }
            private set 
            {
                _strElapsed = value;
                if (lblElapsed != null)
                {
                    strLblElapsed(value);
                }
            }
        }
        private delegate void delStringSet(string value);
        /// <summary>
        /// When called off the label's thread it calls itself back through Invoke, and that second
        /// call takes the else branch.
        /// </summary>
        private void strLblElapsed(string value)
        {
            if (lblElapsed.InvokeRequired)
            {
                // marshal the update onto the label's own thread
                lblElapsed.Invoke(new delStringSet(strLblElapsed), new object[] { value });
            }
            else
            {
                lblElapsed.Text = value;
            }
        }

        private delegate string delStringGet();
        /// <summary>
        /// Changed only by Load and Unload.
        /// </summary>
        public LoadState ldsPlayerLoaded
        {
            get { return _ldsPlayerLoaded; }
            private set { _ldsPlayerLoaded = value; }
        }
        /// <summary>
        /// Written by Play, Pause and Stop and polled by the worker loop in FilePlayer_DoWork.
        /// </summary>
        public PlayState plsPlayerState
        {
            get { return _plsPlayerState; }
            private set { _plsPlayerState = value; }
        }
        #endregion
        //PUBLIC CONSTANTS
        internal const int CDG_FULL_HEIGHT = 216;
        internal const int CDG_FULL_WIDTH = 300;
        //Disp height/width=204/294
        internal const int TILE_WIDTH = 6;
        /// <summary>
        /// The border is one tile wide on every side, so these sizes give the 6-pixel left and
        /// right bands and the 12-pixel top and bottom bands used by BorderPreset and render.
        /// </summary>
        internal const int TILE_HEIGHT = 12;
        /// <summary>
        /// Color indices are 4 bits, 0 to 15, so the table has one entry for each.
        /// </summary>
        internal const int COLOR_TABLE_SIZE = 16;
        //Private fields
        private CDGFile cdgFile;
        private PictureBox pbxDisplay;
        private Label lblElapsed;
        private Label lblDuration;
        private double _dblLocation;
        private string _strDuration = "";
        private string _strElapsed = "";
        private LoadState _ldsPlayerLoaded = LoadState.Unloaded;
        private PlayState _plsPlayerState = PlayState.Stopped;
        /// <summary>
        /// Runs FilePlayer_DoWork; Stop waits on IsBusy, so only one worker runs at a time.
        /// </summary>
        BackgroundWorker bgwFilePlayer;
        /// <summary>
        /// Holds the BASS init flag and the playing stream handle across Load, the worker and
        /// Unload.
        /// </summary>
        private BassInfo bassInfo = new BassInfo();
        /// <summary>
        /// Measures playback time; it is stopped while paused so elapsed time leaves out pauses,
        /// and it is reset after each run.
        /// </summary>
        Stopwatch timer = new Stopwatch();

        /// <summary>
        /// The labels are optional; each property setter checks for null before touching one.
        /// </summary>
        public CDGPlayer(PictureBox pbxDisplay, Label lblElapsed = null, Label lblDuration = null)
        {
            this.lblElapsed = lblElapsed;
            this.lblDuration = lblDuration;
            bgwFilePlayer = new BackgroundWorker();
            bgwFilePlayer.WorkerSupportsCancellation = true;
            bgwFilePlayer.DoWork += new DoWorkEventHandler(FilePlayer_DoWork);
            bgwFilePlayer.RunWorkerCompleted += new RunWorkerCompletedEventHandler(FilePlayer_RunWorkerCompleted);
            this.pbxDisplay = pbxDisplay;
            // Goes through the property so a supplied elapsed label shows 0:00 at once.
            strElapsed = "0:00";
        }
        /// <summary>
        /// Runs after playback ends or is cancelled: rewinds the packet file, clears the timer,
        /// location and display, stops and rewinds the audio, and leaves the player stopped and unloaded.
        /// </summary>
        private void FilePlayer_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //reset CDG stream
            if (cdgFile != null)
            {
                // Rewinds so the next read starts again at the first packet.
                cdgFile.Reset();
            }
            //stop timer
            timer.Reset();
            // Zeroing the location makes the next RenderAtLocation count packets from the start
            // again.
            dblLocation = 0;

            //Reset Display, freeing the last frame
            Image last = pbxDisplay.Image;
            // Cleared before disposing, so the picture box never paints a disposed image.
            pbxDisplay.Image = null;
            if (last != null) last.Dispose();
            //reset MP3 stream
            if (Bass.BASS_ChannelIsActive(bassInfo.bassStream) == BASSActive.BASS_ACTIVE_PLAYING)
            {
                Bass.BASS_ChannelStop(bassInfo.bassStream);
                Bass.BASS_ChannelSetPosition(bassInfo.bassStream, 0);
            }
            // When Stop began the cancel, this call runs inside its DoEvents wait and does the
            // unloading, so the outer Stop then finds the player unloaded; after a natural end
            // this is the only Stop and it unloads by itself.
            Stop();
        }

        private void FilePlayer_DoWork(object sender, DoWorkEventArgs e)
        {
            // Counts down from the CDG duration; the loop ends once the stopwatch reaches it, so
            // playback length comes from the packet file, not from the audio.
            double dblTimeLeft = cdgFile.dblDuration;
            double dblTimeMax = cdgFile.dblDuration;
            timer.Start();

            if (bassInfo.bassStream == 0)
            {
                MessageBox.Show("Failed to load MP3 file.");
                return;
            }
            else
            {
                // A restart value of false resumes from the channel's current position rather than
                // from the start.
                Bass.BASS_ChannelPlay(bassInfo.bassStream, false);
            }
            while (dblTimeLeft > 0)
            {
                // Stop and Pause act only through plsPlayerState; CancellationPending is not read,
                // so setting Stopped is what ends this loop.
                if (plsPlayerState == PlayState.Stopped)
                {
                    e.Cancel = true;
                    break;
                }
                dblTimeLeft = dblTimeMax - timer.ElapsedMilliseconds;

                // Equals the stopwatch's elapsed milliseconds, the position RenderAtLocation
                // catches up to.
                double currPos = (cdgFile.dblDuration - dblTimeLeft);
                // Spins in 10 ms sleeps while paused, with the stopwatch and the audio both halted
                // so they resume from the same point.
                while (plsPlayerState == PlayState.Paused)
                {
                    if (timer.IsRunning)
                    {
                        timer.Stop();
                    }
                    if (Bass.BASS_ChannelIsActive(bassInfo.bassStream) == BASSActive.BASS_ACTIVE_PLAYING)
                    {
                        Bass.BASS_ChannelPause(bassInfo.bassStream);
                    }
                    Thread.Sleep(10);
                    continue;
                }
                // True only right after a pause, so the stopwatch and the audio restart together.
                if (!timer.IsRunning)
                {
                    timer.Start();
                    Bass.BASS_ChannelPlay(bassInfo.bassStream, false);
                }
                
                try
                {
                    // Exceptions from reading or decoding packets are swallowed, so the loop keeps
                    // pacing until the duration runs out or the player stops.
                    RenderAtLocation(currPos);
                }
                catch (Exception)
                {
                }
                // Every pass builds and shows a frame, even when less than 10 ms has passed and no
                // packet was read.
                FilePlayer_Displayed();
            }
        }

        private void FilePlayer_Displayed()
        {
            // The frame is built once on the worker; the picture box is set on its own thread, and
            // the frame it replaces is freed.
            Bitmap frame = (Bitmap)RGBImage;
            // Runs on the picture box's thread; Invoke blocks the worker until the frame is in
            // place, which is why Stop has to pump messages while it waits.
            MethodInvoker show = delegate
            {
                Image old = pbxDisplay.Image;
                pbxDisplay.Image = frame;
                if (old != null) old.Dispose();
                // Pixel (1,1) lies in the top-left border, so the picture box background matches
                // the border around the zoomed frame.
                if (pbxDisplay.BackColor != frame.GetPixel(1, 1))
                {
                    pbxDisplay.BackColor = frame.GetPixel(1, 1);
                }
            };
            if (pbxDisplay.InvokeRequired) pbxDisplay.Invoke(show); else show();
        }

        void Load(string File, IntPtr handle)
        {
            // Strips the trailing extension letters but stops at the dot, so "song.cdg" and
            // "song.mp3" both give "song." for building either companion name.
            string pureFilename = File.TrimEnd(new char[] { 
                'c', 'd', 'g', 'C', 'D', 'G','m',
                'p','M','P','3'
            });

            // EndsWith with ignoreCase true and the current culture accepts any letter case.
            if (!(
                File.EndsWith("cdg", true, null) ||
                File.EndsWith("mp3", true, null)
                ))
            {
                throw new InvalidMediaException("Non CDG/MP3 file passed to player");
            }

            // Both files have to exist side by side with these upper-case extensions, whichever
            // one was passed.
            if (!(System.IO.File.Exists(pureFilename + "MP3") &&
                  System.IO.File.Exists(pureFilename + "CDG")))
            {
                throw new NoMatchingCompanionException("No pair file found (CDG Needs an MP3)");
            }

            // Checked after the file checks, so a bad name is reported even while a pair is
            // loaded.
            if (ldsPlayerLoaded == LoadState.Loaded)
            {
                throw new PlayerAlreadyLoadedException("Player is already loaded! Unload player first" +
                                                      " before trying to load a new CDG file.");
            }
            // Given an MP3, the m, p and 3 are trimmed and "cdg" appended, so "song.mp3" opens
            // "song.cdg".
            cdgFile = new CDGFile(File.EndsWith("cdg", true, null) ? File :
                                  File.TrimEnd(new char[] { 'm', 'M', 'p', 'P', '3' })+"cdg");
            ldsPlayerLoaded = LoadState.Loaded;
            // Only seconds gets the initial value; for example 100,000 ms gives 100 seconds, then
            // 1 minute 40 seconds, shown as "1:40".
            int minutes, seconds = Convert.ToInt32(cdgFile.dblDuration) / 1000;
            minutes = seconds / 60;
            seconds %= 60;
            strDuration = minutes.ToString() + ":" + (seconds > 9 ? seconds.ToString() : "0" + seconds.ToString());
            // Unload calls BASS_Free and clears the flag, so each load initialises the device
            // again with this window handle.
            if (!bassInfo.bassInit)
            {
                BassNet.Registration("registration@example.com", "BASS_REGISTRATION_KEY");

                try
                {
                    // Initialize audio - default device, 44100hz; a failure returns false rather
                    // than throwing, so it is thrown here for the catch below to report.
                    if (!Bass.BASS_Init(-1, 44100, BASSInit.BASS_DEVICE_DEFAULT, handle))
                    {
                        throw new Exception("BASS_Init failed");
                    }

                    bassInfo.bassInit = true;
                }
                catch (Exception ex)
                {
                    // Loading continues after this message; if no stream can be made, the worker
                    // reports it when playback starts.
                    MessageBox.Show("Unable to initialize the audio playback system.", "Bass.Net Failed");
                }
            }
            // A decoding stream cannot be played by itself; it is the source for the tempo stream
            // made next.
            bassInfo.bassStream = Bass.BASS_StreamCreateFile(pureFilename + "MP3", 0, 0, BASSFlag.BASS_SAMPLE_FLOAT | BASSFlag.BASS_STREAM_PRESCAN | BASSFlag.BASS_STREAM_DECODE);
            // Replaces the handle with the tempo stream that is actually played;
            // BASS_FX_FREESOURCE frees the decoding source when this stream is freed, so Unload
            // frees just this one handle.
            bassInfo.bassStream = BassFx.BASS_FX_TempoCreate(bassInfo.bassStream, BASSFlag.BASS_FX_FREESOURCE | BASSFlag.BASS_SAMPLE_FLOAT | BASSFlag.BASS_SAMPLE_LOOP);
            // A pitch of 0 semitones keeps the original key.
            Bass.BASS_ChannelSetAttribute(bassInfo.bassStream, BASSAttribute.BASS_ATTRIB_TEMPO_PITCH, 0);
 
        }
        /// <summary>
        /// Simple method will check the playstate property, and then either stop or start
        /// playback of one or the other file. Could in worst case hold up while loading a 
        /// file from a file object, since the filenames are storred here.
        /// </summary>
        /// <param name="fileName"></param>
        public void Play(string fileName, System.IntPtr handle)
        {
            // A ZIP is unpacked only when nothing is loaded; the first extracted entry ending in
            // CDG is played through the normal path, and if no entry does, nothing plays.
            if (fileName.EndsWith("ZIP", true, null) && ldsPlayerLoaded == LoadState.Unloaded)
            {
                SimpleZip.SimpleZip zip = new SimpleZip.SimpleZip();
                List<String> strs = zip.ExtractZipFile(fileName, "", "");
                foreach(string zipFile in strs)
                {
                    if (zipFile.EndsWith("CDG", true, null))
                    {
                        Play(zipFile, handle);
                        break;
                    }
                }
                return;
            }
            // if the file is not loaded, then load it.
            if (ldsPlayerLoaded == LoadState.Unloaded)
            {
                // Load throws on a bad name, a missing companion or a loaded player before any
                // play state changes below.
                Load(fileName, handle);
            }
            //if playstate check boolean.
            if (plsPlayerState != PlayState.Playing)
            {
                // Also resumes from a pause: the worker is still busy in its pause loop, so only
                // the state flips and no new worker starts.
                plsPlayerState = PlayState.Playing;
                // if the background worker isn't busy,
                if (!bgwFilePlayer.IsBusy)
                {
                    // start the background worker
                    bgwFilePlayer.RunWorkerAsync();
                }
            }

        }
        /// <summary>
        /// If the playstate is not stopped, we can stop it. Whatever it is, then
        /// if the filestream is loaded, we should unload it.
        /// </summary>
        public void Stop()
        {
            // Always leaves the state Stopped, so the block below always runs.
            plsPlayerState = plsPlayerState == PlayState.Stopped ? plsPlayerState : PlayState.Stopped;
            if (plsPlayerState == PlayState.Stopped)
            {
                // Waits for the worker to end, so a new Play starts a new worker, then unloads once.
                if (bgwFilePlayer.IsBusy)
                {
                    // The worker loop ends on the Stopped state set above, since CancelAsync only
                    // sets CancellationPending. DoEvents lets the worker's Invoke calls and
                    // RunWorkerCompleted run on this thread; without it the worker would block on
                    // an Invoke that this thread never serves.
                    bgwFilePlayer.CancelAsync();
                    while (bgwFilePlayer.IsBusy) Application.DoEvents();
                }
                if (ldsPlayerLoaded == LoadState.Loaded)
                {
                    Unload();
                }
            }
        }
        public void Pause()
        {
            // Only Playing becomes Paused; calling it while paused or stopped changes nothing, and
            // Play resumes.
            plsPlayerState = plsPlayerState == PlayState.Playing ? PlayState.Paused : plsPlayerState;
        }
        /// <summary>
        /// Needs cdgFile to be non-null, which Stop ensures by checking ldsPlayerLoaded first.
        /// </summary>
        void Unload()
        {
            // Close the .cdg file we have been reading for the CDG packets.
            cdgFile.Kill(ref cdgFile);

            // close the .mp3 stream and free resources.
            Bass.BASS_StreamFree(bassInfo.bassStream);
            // Releases the output device; bassInit is cleared to match, so the next Load
            // initialises again.
            Bass.BASS_Free();
            bassInfo.bassInit = false;

            // Indicate that the player is ready for another.
            ldsPlayerLoaded = LoadState.Unloaded;
        }

        System.IO.Stream BitmapToSTream(string filename)
        {
            Bitmap bsInput = (Bitmap)Image.FromFile(filename);
            int bwidth = bsInput.Width;
            int bHeight = bsInput.Height;

            System.Drawing.Imaging.BitmapData obData = bsInput.LockBits(new Rectangle(0, 0, bsInput.Width, bsInput.Height),
            System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            int obLength = obData.Stride * bsInput.Height;
            byte[] obData2 = new byte[obLength - 1];

            bsInput.UnlockBits(obData);
            bsInput.Dispose();
            return new MemoryStream(obData2);
        }
        /// <summary>
        /// This just takes the 32bpp Stream and postion and copys it into a bitmap system software side
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        Bitmap StreamToBitmap(ref MemoryStream stream, int width, int height)
        {
            // A 32bpp row is exactly width*4 bytes with no padding, so the stream can be copied
            // straight into Scan0 as consecutive rows.
            Bitmap b = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            System.Drawing.Imaging.BitmapData bData = b.LockBits(new Rectangle(0, 0, width, height), System.Drawing.Imaging.ImageLockMode.WriteOnly, b.PixelFormat);

            // The stream from RGBImage is 300*216*4 = 259,200 bytes, which fills this bitmap
            // exactly.
            stream.Seek(0, SeekOrigin.Begin);
            for (int i = 0; i < stream.Length; i++)
            {
                byte[] dubyte = new byte[1];
                stream.Read(dubyte, 0, 1);
                // On little-endian machines BitConverter wrote each ARGB int as B, G, R, A, which
                // is the memory order Format32bppArgb uses.
                System.Runtime.InteropServices.Marshal.WriteByte(bData.Scan0, i, dubyte[0]);
            }
            b.UnlockBits(bData);
            return b;
        }
        Bitmap GetCDGSizeBitmap(string filename)
        {
            Bitmap tmpBmp = new Bitmap(filename);
            // ResizeBitmap disposes the loaded bitmap, so only the returned 300x216 copy remains.
            return ResizeBitmap(ref tmpBmp, CDG_FULL_WIDTH, CDG_FULL_HEIGHT);
        }
        private Bitmap ResizeBitmap(ref Bitmap bm, int width, int height)
        {
            Bitmap tmpBmp = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(tmpBmp);

            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            g.DrawImage(bm, new Rectangle(0, 0, width, height),
                new Rectangle(0, 0, bm.Width, bm.Height), GraphicsUnit.Pixel);
            g.Dispose();
            // The source is disposed here, so callers must not use bm afterwards.
            bm.Dispose();
            return tmpBmp;
        }
        Bitmap MergeImagesWithTransparency(Bitmap pic1, Bitmap pic2)
        {
            Bitmap tmp = new Bitmap(pic1.Width, pic1.Height);
            Graphics g = Graphics.FromImage(tmp);
            g.DrawImage(pic1, 0, 0);
            // Changes pic2 itself: the color at its pixel (1,1) becomes transparent before it is
            // drawn over pic1.
            pic2.MakeTransparent(pic2.GetPixel(1, 1));
            g.DrawImage(pic2, 0, 0);
            g.Dispose();
            return tmp;
        }

        /// <summary>
        /// Builds a bitmap of the current screen
        /// </summary>
        private Image RGBImage
        {
            get
            {
                // Each pixel becomes the four bytes of its ARGB int, row by row from the top.
                MemoryStream s = new MemoryStream();
                try
                {
                    for (int h = 0; h < CDG_FULL_HEIGHT; h++)
                    {
                        for (int w = 0; w < CDG_FULL_WIDTH; w++)
                        {
                            // RGBData holds ints widened to long, so converting back never
                            // overflows.
                            int c = Convert.ToInt32(PSurface.RGBData[h, w]);
                            byte[] b = BitConverter.GetBytes(c);

                            s.Write(b, 0, 4);
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine("Exception Caught @ Line 518");
                    // Callers get null here instead of a frame.
                    return null;
                }
                Bitmap bm = StreamToBitmap(ref s, CDG_FULL_WIDTH, CDG_FULL_HEIGHT);
                if (makeTransparent)
                {
                    // When set, the border color at (1,1) is made transparent across the whole
                    // frame.
                    bm.MakeTransparent(bm.GetPixel(1, 1));
                }
                return bm;
            }
        }


        private class Surface
        {
            internal int MapRGBColor(int red, int green, int blue)
            {
                // FromArgb with three values gives alpha 255, so table colors are opaque.
                return System.Drawing.Color.FromArgb(red, green, blue).ToArgb();
            }
            /// <summary>
            /// ARGB value per pixel, indexed [row, column], written by render and read by RGBImage.
            /// </summary>
            internal long[,] RGBData = new long[CDG_FULL_HEIGHT, CDG_FULL_WIDTH];
            public Surface()
            {}
        }
        private void ProcessPacket(CDGFile.CDGPacket Packet)
        {
            // The name was set by CDGPacket from the low six bits of the instruction byte.
            String Instruction = Packet.strInstructionString;

            switch (Instruction)
            {
                //if we don't handle the instruction, do nothing.
                case "UNSUPPORTED":
                    break;
                case "CDG_INST_MEMORY_PRESET":
                    MemoryPreset(ref Packet);
                    break;
                case "CDG_INST_BORDER_PRESET":
                    BorderPreset(Packet);
                    break;
                case "CDG_INST_TILE_BLOCK":
                    TileBlock(Packet, false);
                    break;
                case "CDG_INST_SCROLL_PRESET":
                    Scroll(Packet, false);
                    break;
                case "CDG_INST_SCROLL_COPY":
                    Scroll(Packet, true);
                    break;
                case "CDG_INST_DEF_TRANSP_COL":
                    DefineTransparentColor(Packet);
                    break;
                case "CDG_INST_LOAD_COL_TBL_LO":
                    LoadColorTable(Packet, 0);
                    break;
                case "CDG_INST_LOAD_COL_TBL_HIGH":
                    LoadColorTable(Packet, 1);
                    break;
                case "CDG_INST_TILE_BLOCK_XOR":
                    TileBlock(Packet, true);
                    break;
            }
        }

        private void MemoryPreset(ref CDGFile.CDGPacket packet)
        {
            //the index into the CLUT
            byte Color = System.Convert.ToByte(packet.arBytData[0] & 0x0F);
            // Only a repeat count of 0 clears the screen; copies of the same packet with higher
            // counts leave it unchanged.
            byte Repeat = System.Convert.ToByte(packet.arBytData[1] & 0x0F);
            
            // The border color follows the preset too, since render draws the border from
            // BorderColorIndex.
            PresetColorIndex = BorderColorIndex = Color;

            if (Repeat == 0)
            {
                //set the pixel colors of entire screen using that pixel index.
                for (int h = 0; h < CDG_FULL_HEIGHT; h++)
                {
                    for (int w = 0; w < CDG_FULL_WIDTH; w++)
                    {
                        // Fills every cell, border area included.
                        PixelColors[h, w] =System.Convert.ToByte(Color);
                    }
                }
            }
        }
        private void BorderPreset(CDGFile.CDGPacket packet)
        {
            //a 4bit value tells us which color to use
            int ColorIndex = packet.arBytData[0] & 0x0F;
            BorderColorIndex = ColorIndex;
            // Fills the same 6-pixel side bands and 12-pixel top and bottom bands that render
            // draws from BorderColorIndex.
            for (int y = 0; y <=215; y++)
            {
                for (int x = 0; x <= 5; x++)
                {
                    PixelColors[y, x] = Convert.ToByte(ColorIndex);
                }
                for (int x = 294; x < CDG_FULL_WIDTH; x++)
                {
                    PixelColors[y, x] = Convert.ToByte(ColorIndex);
                }
            }
            for (int x = 6; x <= 293; x++)
            {
                for (int y = 0; y <= 11; y++)
                {
                    PixelColors[y, x] = Convert.ToByte(ColorIndex);
                }
                for (int y = 204; y < CDG_FULL_HEIGHT; y++)
                {
                    PixelColors[y, x] = Convert.ToByte(ColorIndex);
                }
            }
        }

        private void LoadColorTable(CDGFile.CDGPacket packet, int Table)
        {
            // Loads one half of the color table - each packet holds 8 colors.
            for (int Index = 0; Index <= 7; Index++)
            {
                // Each color is 12 bits spread over the low six bits of two bytes: red is bits 5-2
                // of the first, green bits 1-0 of the first then bits 5-4 of the second, blue bits
                // 3-0 of the second.
                byte Color_1 = packet.arBytData[2 * Index];
                byte Color_2 = packet.arBytData[2 * Index + 1];
                int Red = (Color_1 & 0x3F) >> 2;
                int Green = ((Color_1 & 0x03) << 2) | (((Color_2 & 0x3F) >> 4));
                int Blue = (Color_2 & 0x0F);
                // Multiplying by 17 stretches 0-15 onto 0-255; for example bytes 0x3C and 0x0F
                // give red 15, green 0, blue 15, so 255, 0, 255.
                Red *= 17;
                Green *= 17;
                Blue *= 17;
                // Table 0 fills entries 0-7 and table 1 entries 8-15.
                ColorTable[Index + (Table * 8)] = PSurface.MapRGBColor(Red, Green, Blue);
            }
        }
        #region Working Code. Beware. ;)
        private void TileBlock(CDGFile.CDGPacket packet, bool XOR)
        {
            int ColorIndex_1 = packet.arBytData[0] & 0x0F;
            int ColorIndex_2 = packet.arBytData[1] & 0x0F;
            // Row and column arrive in tile units; for example data bytes 3 and 10 place the tile
            // at pixel row 36, column 60.
            int Row = (packet.arBytData[2] & 0x1F) * TILE_HEIGHT;
            int Col = (packet.arBytData[3] & 0x3F) * TILE_WIDTH;

            // Row 17 gives 204, still allowed, and fills the last 12 rows up to 215; anything
            // further would index past the grid.
            if (Row > (CDG_FULL_HEIGHT - TILE_HEIGHT)||
                Col > (CDG_FULL_WIDTH - TILE_WIDTH))
            {
                // if over the limits, disregard it.
                return;
            }

            int Pixels, Color_1, Color_2;
            for (int VPix = 0; VPix <= 11; VPix++)
            {
                // Bytes 4-15 are the tile's 12 rows, six pixels each in the low six bits.
                Pixels = packet.arBytData[4 + VPix] & 0x3F;
                for (int HPix = 0; HPix <= 5; HPix++)
                {
                    // Bit 5 is the leftmost pixel, so HPix 0 reads bit 5 and HPix 5 reads bit 0.
                    Color_1 = (Pixels >> (5 - HPix)) & 0x01; // AND any other bits off.
                    if (XOR)
                    {
                        //if the pixel is unset, use the first color, else the second,
                        //and XOR it with the color index already on screen.
                        byte pixc;
                        if (Color_1 == 0)
                        {
                            pixc = System.Convert.ToByte((ColorIndex_1));
                        }
                        else
                        {
                            pixc = System.Convert.ToByte((ColorIndex_2));
                        }
                        // Both indices are at most 15, so the XOR result stays a valid color table
                        // index.
                        PixelColors[Row + VPix, Col + HPix] =System.Convert.ToByte(
                            PixelColors[Row + VPix, Col + HPix]^ pixc);
                    }
                    else
                    {
                        if (Color_1 == 0)
                        {
                            Color_2 = ColorIndex_1;
                        }
                        else
                        {
                            Color_2 = ColorIndex_2;
                        }
                        PixelColors[Row + VPix, Col + HPix] =System.Convert.ToByte(Color_2);
                    }
                }
            }
        }

        /// <summary>
        /// Takes in the packet and stores the color index to be treated as transparent.
        /// </summary>
        /// <param name="packet"></param>
        private void DefineTransparentColor(CDGFile.CDGPacket packet)
        {
            TransparentColor = packet.arBytData[0] & 0xF;
        }
        #endregion
        private void Scroll(CDGFile.CDGPacket packet, bool copy)
        {
            int ColorIndex = packet.arBytData[0] & 0x0F;
            int HortOffset = packet.arBytData[1] & 0x3F;
            int VertOffset = packet.arBytData[2] & 0x3F;
            // Bits 5-4 choose the tile shift direction and the low bits give the fine pixel offset
            // used by render.
            int HortNibbles = (HortOffset & 0x30) >> 4;
            int HortOffset2 = HortOffset & 0x07;
            int VertNibbles = (VertOffset & 0x30) >> 4;
            int VertOffset2 = VertOffset & 0x0F;
            // Clamped so render's lookups at h + vOffset and w + hOffset stay inside the grid: the
            // last inner row 203 plus 11 is 214, the last inner column 293 plus 5 is 298.
            hOffset = (HortOffset2 < 5) ?
                       HortOffset2 : 5;
            vOffset = (VertOffset2 < 11) ?
                       VertOffset2 : 11;

            int HShift = 0;
            // Command 2 moves the picture one tile left or up, command 1 one tile right or down,
            // and any other value does not shift it.
            if (HortNibbles == 2)
            {
                HShift = -TILE_WIDTH;
            }
            else if (HortNibbles == 1)
            {
                HShift = TILE_WIDTH;
            }

            int VShift = 0;
            if (VertNibbles == 2)
            {
                VShift = -TILE_HEIGHT;
            }
            else if (VertNibbles == 1)
            {
                VShift = TILE_HEIGHT;
            }

            byte[,] TempPixelColors = new byte[CDG_FULL_HEIGHT, CDG_FULL_WIDTH];

            // Adding the full size keeps the index non-negative before the modulo; for example
            // HShift -6 sends column 0 to (0 + 294) % 300 = 294, wrapping it around.
            int LoadOffsetRow = VShift + CDG_FULL_HEIGHT;
            int LoadOffsetCol = HShift + CDG_FULL_WIDTH;
            for (int Row = 0; Row < CDG_FULL_HEIGHT; Row++)
            {
                for (int Col = 0; Col < CDG_FULL_WIDTH; Col++)
                {
                    TempPixelColors[(Row + LoadOffsetRow) % CDG_FULL_HEIGHT,
                                    (Col + LoadOffsetCol) % CDG_FULL_WIDTH] =
                            PixelColors[Row, Col];
                }
            }

            // A preset scroll overwrites the strip that wrapped around with ColorIndex; a copy
            // scroll keeps the wrapped pixels.
            if (copy == false)
            {
                if (VShift > 0)
                {
                    for (int Col = 0; Col < CDG_FULL_WIDTH; Col++)
                    {

                        // For VShift 12 this fills rows 0-11.
                        for (int Row = 0; Row < VShift; Row++)
                        {
                            TempPixelColors[Row, Col] = Convert.ToByte(ColorIndex);
                        }
                    }
                }
                else if (VShift < 0)
                {
                    for (int Col = 0; Col < CDG_FULL_WIDTH; Col++)
                    {

                        for (int Row = CDG_FULL_HEIGHT + VShift; Row < CDG_FULL_HEIGHT; Row++)
                        {
                            TempPixelColors[Row, Col] = Convert.ToByte(ColorIndex);
                        }
                    }
                }
                if (HShift > 0)
                {
                    // Here Row counts columns and Col counts rows, so this fills the first HShift
                    // columns of every row.
                    for (int Row = 0; Row < HShift; Row++)
                    {
                        for (int Col = 0; Col < CDG_FULL_HEIGHT; Col++)
                        {
                            TempPixelColors[Col, Row] = Convert.ToByte(ColorIndex);
                        }
                    }
                }
                else if (HShift < 0)
                {
                    for (int Row = CDG_FULL_WIDTH + HShift; Row < CDG_FULL_WIDTH; Row++)
                    {
                        for (int Col = 0; Col < CDG_FULL_HEIGHT; Col++)
                        {
                            TempPixelColors[Col, Row] = Convert.ToByte(ColorIndex);
                        }
                    }
                }
            }
            // Copied back only after the whole shift, because shifting in place would overwrite
            // pixels before they were moved.
            for (int Row = 0; Row < CDG_FULL_HEIGHT; Row++)
            {
                for (int Col = 0; Col < CDG_FULL_WIDTH; Col++)
                {
                    PixelColors[Row, Col] = TempPixelColors[Row, Col];
                }
            }
        }

        /// <summary>
        /// Call to begin processing the amount of CDG Packets required to move our music
        /// to Location milliseconds. The most efficient will ever be 10ms per packet, as the
        /// playback needs to be capped at 30fps. The easilist way to do this was with
        /// integer division.
        /// </summary>
        /// <param name="Location"></param>
        private void RenderAtLocation(double Location)
        {
            Int64 deltaTime = 0;
            //get the amount of 10ms chunks that should be skipped or withdrawn.
            deltaTime = Convert.ToInt32(Location - dblLocation)/10;
            dblLocation += deltaTime*10;
            // triple it to get packets, not frames.
            deltaTime = deltaTime * 3;
            // Three packets per 10 ms is 300 per second, the rate CDGFile's duration uses; a
            // negative difference moves dblLocation back without reading any packet.
            while (deltaTime > 0) //single or more packets to process
            {
                ProcessPacket(cdgFile.readBytePacket());
                deltaTime--;
            }
            //Once we're done rendering the screen, we should display it.
            render();
        }

        /// <summary>
        /// Fine scroll offsets in pixels, set by Scroll and applied by render to the inner area
        /// only.
        /// </summary>
        int hOffset, vOffset;
        /// <summary>
        /// Color indices set by the preset and transparent-color packets; BorderColorIndex picks
        /// the table entry render uses for the border.
        /// </summary>
        int PresetColorIndex, BorderColorIndex, TransparentColor;
        /// <summary>
        /// Read by RGBImage.
        /// </summary>
        bool makeTransparent;

        void render()
        {
            // we just go through and set each pixel color in the RGBData array
            // in the surface to its relavent RGB conversion.
            for (int h = 0; h < CDG_FULL_HEIGHT; h++)
            {
                for (int w = 0; w < CDG_FULL_WIDTH; w++)
                {
                    // && binds tighter than ||, so this is the union of four bands: rows 0-11,
                    // rows 204-215, columns 0-5 and columns 294-299.
                    if ((h >= 0 && h < TILE_HEIGHT||
                       (h >= (204)) ||
                        w >= 0 && w < TILE_WIDTH) || w >= CDG_FULL_WIDTH - TILE_WIDTH)
                    {
                        PSurface.RGBData[h, w] = ColorTable[BorderColorIndex];
                    }
                    else
                    {
                        // Inner pixels are read shifted by the fine scroll offsets.
                        PSurface.RGBData[h, w] = ColorTable[PixelColors[h + vOffset, w + hOffset]];
                    }
                }
            }
        }
        
        private Surface PSurface = new Surface();
        /// <summary>
        /// 4-bit color index per pixel, indexed [row, column].
        /// </summary>
        private byte[,] PixelColors = new byte[CDG_FULL_HEIGHT, CDG_FULL_WIDTH];
        /// <summary>
        /// Starts all zero, and ARGB 0 is transparent black, until a color table packet loads
        /// entries.
        /// </summary>
        private int[] ColorTable = new int[COLOR_TABLE_SIZE];

        /// <summary>
        /// A mutable struct held in a field, so assignments such as bassInfo.bassInit = true change
        /// the stored value directly.
        /// </summary>
        struct BassInfo
        {
            public bool bassInit;
            public int bassStream;
        }
    }

    [System.Flags]
    public enum PlayState
    {
        Stopped = 1,
        /// <summary>
        /// ~(0|1) is -2, so Playing is -2, Paused 0 and Stopped 1; the code only compares these
        /// values for equality.
        /// </summary>
        Playing = ~(0|1),
        Paused = 0,
    }
    [System.Flags]
    public enum LoadState
    {
        Unloaded =1,
        /// <summary>
        /// ~(0|1) makes Loaded -2.
        /// </summary>
        Loaded = ~(0|1),
    }
    
}
