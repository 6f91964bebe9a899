// Stand-in for DGApplication, the maker's licensing and application frame (DGApp and its about
// box). No licence can be had here, so Start() never finds one: it always takes the demo path,
// raising OnDemo and then running MainForm until it closes. No key, setting or switch changes that.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DGApplication
{
    public static class DGApp
    {
        public enum ApplicationType { ApplicationFrame }

        public static ApplicationType AppType { get; set; }
        public static Form MainForm { get; set; }
        public static int TrialCount { get; set; }
        public static string DeregistrationFile { get; set; }
        public static string BuyURL { get; set; }
        public static bool IsBundle { get; set; }

        /// <summary>
        /// Where the program writes its exception logs: a folder under the program's folder.
        /// </summary>
        public static DirectoryInfo ExceptionDirectory { get; } = new DirectoryInfo(Path.Combine(Application.StartupPath, "Exceptions"));

        public static event EventHandler OnDemo;

        /// <summary>
        /// Runs the application; returns when MainForm has closed.
        /// </summary>
        public static void Start()
        {
            // There is no licence to find, so the program always runs as a demo.
            OnDemo?.Invoke(null, EventArgs.Empty);
            Application.Run(MainForm);
        }
    }
}

namespace DGApplication.UI.WinForms
{
    /// <summary>
    /// The frame's about box: product name and version.
    /// </summary>
    public class HelpAbout : Form
    {
        private static HelpAbout _Instance = null;

        public static HelpAbout Instance
        {
            get
            {
                return null == _Instance || _Instance.IsDisposed ? _Instance = new HelpAbout() : _Instance;
            }
        }

        private HelpAbout()
        {
            var lblProduct = new Label();
            var btnOk = new Button();

            lblProduct.Dock = DockStyle.Fill;
            lblProduct.TextAlign = ContentAlignment.MiddleCenter;
            lblProduct.Text = Application.ProductName + Environment.NewLine + "Version " + Application.ProductVersion + Environment.NewLine + "Demo";
            btnOk.Dock = DockStyle.Bottom;
            btnOk.Text = "OK";
            btnOk.DialogResult = DialogResult.OK;

            Controls.Add(lblProduct);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
            ClientSize = new Size(300, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "About";
        }
    }
}
