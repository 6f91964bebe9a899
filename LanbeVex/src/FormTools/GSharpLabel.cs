using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FormTools.Components
{
    /// <summary>
    /// A label whose text is drawn in ForeColor over a soft halo of the same colour, GlowSize
    /// pixels wide.
    /// </summary>
    public class GSharpLabel : Label
    {
        public int GlowSize { get; set; }

        public GSharpLabel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (string.IsNullOrEmpty(Text) || ClientRectangle.Width <= 0 || ClientRectangle.Height <= 0)
                return;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (var format = new StringFormat())
            using (var path = new GraphicsPath())
            {
                // ContentAlignment is one bit per cell of a 3x3 grid (TopLeft = 1 ... BottomRight =
                // 1024, rows 4 bits apart): the bit number gives column and row.
                int align = (int)Math.Log((int)TextAlign, 2);
                format.Alignment = (StringAlignment)(align % 4);
                format.LineAlignment = (StringAlignment)(align / 4);
                path.AddString(Text, Font.FontFamily, (int)Font.Style, Font.SizeInPoints * e.Graphics.DpiY / 72F, ClientRectangle, format);

                // Wide faint strokes first, narrower ones on top, so the halo fades outwards.
                for (int width = GlowSize; width > 0; width -= 2)
                    using (var pen = new Pen(Color.FromArgb(24, ForeColor), width) { LineJoin = LineJoin.Round })
                        e.Graphics.DrawPath(pen, path);

                using (var brush = new SolidBrush(ForeColor))
                    e.Graphics.FillPath(brush, path);
            }
        }
    }
}
