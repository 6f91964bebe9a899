using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanbeVex.Classes;

namespace LanbeVex.Forms
{
    /// <summary>
    /// Shows the quick text in the look chosen in the font settings (Options.QFont).
    /// </summary>
    public partial class frmQuickText : Form
    {
        #region Fields

        static frmQuickText frm;

        Color backColor1;
        Color backColor2;
        #endregion

        #region Constructors

        //---------------------------------------------------------------------- 
        private frmQuickText()
        {
            InitializeComponent();
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        #endregion

        #region Methods

        //---------------------------------------------------------------------- 
        /// <summary>
        /// A closed window is disposed, so a new one is built in its place.
        /// </summary>
        public static frmQuickText GetInstance()
        {
            if (frm == null || frm.IsDisposed)
                frm = new frmQuickText();

            return frm;
        }

        //---------------------------------------------------------------------- 
        /// <summary>
        /// Applies Options.QFont: the font's family and style at FontSize points, the text blended
        /// through FontColor, and the background image (tiled or stretched) or else the gradient
        /// from Color1 to Color2.
        /// </summary>
        public void ReloadFont()
        {
            FontSettings settings = Options.QFont;
            Font font = (Font)settings.PlayerFont;
            Color[] colors = settings.FontColor;

            lblQucikText.Font = new Font(font.FontFamily, settings.FontSize, font.Style);
            lblQucikText.ForeColorBlend = new gLabel.cBlendItems
            {
                iColor = colors,
                iPoint = colors.Select((c, i) => colors.Length > 1 ? (float)i / (colors.Length - 1) : 0F).ToArray()
            };

            backColor1 = settings.Color1.LineColor;
            backColor2 = settings.Color2.LineColor;

            if (settings.UseBackground && File.Exists(settings.BackgroundPath))
            {
                BackgroundImage = Image.FromFile(settings.BackgroundPath);
                BackgroundImageLayout = settings.BacgroundTile ? ImageLayout.Tile : ImageLayout.Stretch;
            }
            else
                BackgroundImage = null;

            Invalidate(true);
        }

        //---------------------------------------------------------------------- 
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (BackgroundImage != null || ClientRectangle.Width <= 0 || ClientRectangle.Height <= 0)
            {
                base.OnPaintBackground(e);
                return;
            }

            using (var brush = new LinearGradientBrush(ClientRectangle, backColor1, backColor2, 90F))
                e.Graphics.FillRectangle(brush, ClientRectangle);
        }

        //---------------------------------------------------------------------- 
        private void frmQuickText_Load(object sender, EventArgs e)
        {
            ReloadFont();
        }

        //---------------------------------------------------------------------- 
        protected override void Dispose(bool disposing)
        {
            frm = null;
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
