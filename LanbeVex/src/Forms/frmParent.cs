using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LanbeVex.Forms
{
    /// <summary>
    /// Base of the program's dialogs: the background is a gradient from Color1 to Color2 at
    /// ColorAngle degrees.
    /// </summary>
    public class frmParent : Form
    {
        #region Properties

        private Color _Color1 = Color.Firebrick;
        private Color _Color2 = Color.Gold;
        private float _ColorAngle = 30F;

        public Color Color1
        {
            get { return _Color1; }
            set { _Color1 = value; Invalidate(); }
        }

        public Color Color2
        {
            get { return _Color2; }
            set { _Color2 = value; Invalidate(); }
        }

        public float ColorAngle
        {
            get { return _ColorAngle; }
            set { _ColorAngle = value; Invalidate(); }
        }

        #endregion

        public frmParent()
        {
            // Without ResizeRedraw, a resize repaints only the newly exposed strip, leaving the
            // stretched gradient misaligned.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // LinearGradientBrush throws on a zero-width or zero-height rectangle, as when the
            // form is minimized, so painting is skipped.
            if (ClientRectangle.Width <= 0 || ClientRectangle.Height <= 0)
                return;

            using (var brush = new LinearGradientBrush(ClientRectangle, _Color1, _Color2, _ColorAngle))
                e.Graphics.FillRectangle(brush, ClientRectangle);
        }
    }
}
