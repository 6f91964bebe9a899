/*
 * Starts the application. It opens the wireless transceiver, shows a dialog when the transceiver
 * connects or disconnects, then runs MainAsync inside an AsyncContext so its awaits resume on the
 * STA thread. MainAsync first configures DGApp (main form, wait message, trial count, demo
 * behaviour, purchase details) and only then calls DGApp.Start. A failure in either phase is
 * logged to a timestamped file in DGApp.ExceptionDirectory, reported in a dialog, and ends the
 * application. The transceiver is closed both by the first catch and by the finally after Start.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DGApplication;
using DGApplication.UI.WinForms;
using Nito.AsyncEx;
using Tools;
using Wireless;

namespace LanbeVex
{
    static class Program
    {
        /// <summary>
        /// Filled only when DGApp raises OnDemo. It holds the demo-deterrent label of each of the
        /// four forms, which are shown and hidden together.
        /// </summary>
        private static List<FormTools.Components.GSharpLabel> DemoLabels;
        /// <summary>
        /// A WinForms timer, so Tick runs on the UI thread. Its Interval also serves as the
        /// show/hide state.
        /// </summary>
        private static Timer tmrDemoSplash = new Timer();

        [STAThread]
        static void Main()
        {
            Transceiver.Open();

            Application.EnableVisualStyles();
            Transceiver.Connected += TransceiverConnected;
            Transceiver.Disconnected += TransceiverDisconnected;

            Application.SetCompatibleTextRenderingDefault(false);

            // Blocks until MainAsync completes.
            AsyncContext.Run(() => MainAsync());
        }

        private static async Task MainAsync()
        {
            try
            {
                // Whichever appears first, HelpAbout or the main form, closes the wait message
                // through its Shown event.
                HelpAbout.Instance.Shown += (object S, EventArgs E) => FormTools.Windows.WaitMessage.Instance.Close();
                FormTools.Windows.WaitMessage.Instance.SetText("Loading Talent Hunt...");
                FormTools.Windows.WaitMessage.Instance.Show();

                DGApp.AppType = DGApp.ApplicationType.ApplicationFrame;
                DGApp.MainForm = frmMain.Instance;

                DGApp.MainForm.Shown += (object S, EventArgs E) => FormTools.Windows.WaitMessage.Instance.Close();

                DGApp.TrialCount = 25;

                DGApp.OnDemo += (object S, EventArgs E) =>
                {
                    DemoLabels = new List<FormTools.Components.GSharpLabel>()
                    {
                        frmMain.Instance.lblDemoDeterrent,
                        Forms.frmScoreBoard.Instance.lblDemoDeterrent,
                        Forms.frmSecondarySplash.Instance.lblDemoDeterrent,
                        Forms.frmResultBoard.Instance.lblDemoDeterrent
                    };

                    // The interval tells which phase just ended. After 15000 ms hidden, the labels
                    // are shown for 3000 ms, then hidden for 15000 ms again, so they are visible 3
                    // s out of every 18 s.
                    tmrDemoSplash.Tick += (object S2, EventArgs E2) =>
                    {
                        if (tmrDemoSplash.Interval == 15000)
                        {
                            DemoLabels.ForEach(lbl => lbl.Show());
                            tmrDemoSplash.Interval = 3000;
                        }
                        else
                        {
                            DemoLabels.ForEach(lbl => lbl.Hide());
                            tmrDemoSplash.Interval = 15000;
                        }
                    };

                    // Starts in the hidden phase, so the labels first appear 15 s after OnDemo.
                    tmrDemoSplash.Interval = 15000;
                    tmrDemoSplash.Start();
                };
                
                DGApp.DeregistrationFile = "THD.txt";
                DGApp.BuyURL = "http://www.shop.example/talent-hunt-talent-show-audience-voting-tool-with-licensing-computers-p-171.html";

                DGApp.IsBundle = false;
            }
            catch (Exception ex)
            {
                // The name embeds day, month, year, hour, minute and second. The h gives a 12-hour
                // hour with no AM/PM marker.
                var ExceptionFilePath = new FileInfo(Path.Combine(DGApp.ExceptionDirectory.FullName, $"CriticalException - {DateTime.Now.ToString("ddMMyyyy_h_mm_ss_")}.txt"));

                // FileInfo above does not touch the disk, so it can be built before this directory
                // exists. The directory is needed only before Log writes.
                if (!Directory.Exists(DGApp.ExceptionDirectory.FullName)) Directory.CreateDirectory(DGApp.ExceptionDirectory.FullName);

                ex.Log(ExceptionFilePath);

                FormTools.Dialogues.CallDialog($"Critical Exception Occured During Startup : Please See {DGApp.ExceptionDirectory} For Details.", "Critical Error!", DialogType.Error, null, ex);

                // Closed here because this path returns before reaching the try/finally below.
                Transceiver.Close();

                Application.Exit();
                return;
            }

            try
            {
                // When Start returns or throws, the finally below closes the transceiver.
                DGApp.Start();
            }
            catch (Exception ex)
            {
                var ExceptionFilePath = new FileInfo(Path.Combine(DGApp.ExceptionDirectory.FullName, $"Exception - {DateTime.Now.ToString("ddMMyyyy_h_mm_ss_")}.txt"));

                if (!Directory.Exists(DGApp.ExceptionDirectory.FullName)) Directory.CreateDirectory(DGApp.ExceptionDirectory.FullName);

                ex.Log(ExceptionFilePath);

                // Unlike the configuration-failure dialog, this one is parented to the first open
                // form, if any.
                FormTools.Dialogues.CallDialog($"Exception Occured During Startup : Please See {ExceptionFilePath} For Details.", "Error!", DialogType.Error, Application.OpenForms.Cast<Form>().FirstOrDefault(), ex);

                Application.Exit();
            }
            finally { Transceiver.Close(); }
        }

        private static void TransceiverConnected(object sender, EventArgs e)
        {
            // Prefixes the message with R3 or R4 depending on Transceiver.IsR3.
            FormTools.Dialogues.CallDialog(string.Format("{0} {1}", Transceiver.IsR3 ? "R3" : "R4", "Transceiver Connected And Opened For Communication!"), "Transceiver Connected!", DialogType.Information);
        }

        private static void TransceiverDisconnected(object sender, EventArgs e)
        {
            FormTools.Dialogues.CallDialog("Transceiver Disconnecte!", "Transceiver Disconnect Detected!", DialogType.Warning);
        }
    }
}
