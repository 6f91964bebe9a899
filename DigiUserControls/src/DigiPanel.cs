using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DigiUserControls
{
    /// <summary>
    /// Panel painted with a vertical gradient from Color1 to Color2
    /// </summary>
    public class DigiPanel : Panel
    {
        public DigiPanel()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        Color color1 = Color.White;
        /// <summary>
        /// Gets or sets the top color of the gradient
        /// </summary>
        public Color Color1
        {
            get { return color1; }
            set { color1 = value; Invalidate(true); }
        }

        Color color2 = Color.White;
        /// <summary>
        /// Gets or sets the bottom color of the gradient
        /// </summary>
        public Color Color2
        {
            get { return color2; }
            set { color2 = value; Invalidate(true); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle rc = ClientRectangle;
            if (rc.Width <= 0 || rc.Height <= 0)
                return;
            using (LinearGradientBrush br = new LinearGradientBrush(rc, color1, color2, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(br, rc);
        }
    }
}
