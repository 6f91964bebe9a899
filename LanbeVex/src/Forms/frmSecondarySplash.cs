using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanbeVex.Forms
{
    public partial class frmSecondarySplash : Form
    {
        #region Class Data Members

        //This is an attempt to implement a singleton formscreen to not be able to make multiple forms of this

        static frmSecondarySplash _Instance = null;

        public static frmSecondarySplash Instance
        {
            get
            {
                // A closed form is disposed and can't be shown again, so a fresh instance is built
                // in its place.
                if (_Instance == null || _Instance.IsDisposed)
                {
                    _Instance = new frmSecondarySplash();
                }
                else
                {
                    return _Instance;
                }

                return _Instance;
            }
        }

        #endregion

        #region Class Constructors/Destructors

        /// <summary>
        /// class default constructor with windows form generated intialization
        /// </summary>
        private frmSecondarySplash()
        {
            InitializeComponent();

            pbxSplash.Dock = DockStyle.Fill;

            pbxSplash.Image = Image.FromFile("Logo.jpg");

            openImageDialog.Filter = "Image Type Files|*.jpg;*.jpeg;*.tif;*.tiff;*.gif;*.bmp;*.wmf;*.png;";
            openImageDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);


            this.SetMeToSecondaryDisplay();
        }

        #endregion

        #region Class Event Handlers

        private void pbxSplash_Click(object sender, EventArgs e)
        {
            openImageDialog.ShowDialog();

            if (openImageDialog.FileName != "")
            {
                // The image it replaces is freed, which also releases its file.
                Image old = pbxSplash.Image;
                pbxSplash.Image = Image.FromFile(openImageDialog.FileName);
                if (old != null) old.Dispose();
            }
        }


        #endregion

        #region Class Methods

        public void SetMeToSecondaryDisplay()
        {
            // With one monitor the form keeps its designer size and default position.
            if (Screen.AllScreens.Length > 1)
            {
                // Manual start position keeps Windows from overriding the Location set below when
                // the form is shown.
                StartPosition = FormStartPosition.Manual;

                foreach (Screen Disp in Screen.AllScreens)
                {
                    // The first non-primary screen is used; any further monitors are ignored.
                    if (!Disp.Primary)
                    {
                        this.Width = Disp.Bounds.Width;
                        this.Height = Disp.Bounds.Height;
                        // Bounds are in virtual-screen coordinates, so X or Y can be negative when
                        // the second monitor sits left of or above the primary.
                        this.Location = new Point(Disp.Bounds.X, Disp.Bounds.Y);

                        break; //no need to go through the rest of the screens.
                    }
                }
            }
        }

        #endregion
    }
}
