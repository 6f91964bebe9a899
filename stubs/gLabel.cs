// Stand-in for gLabel, a third-party glowing gradient label. It keeps the properties the designers
// set and paints its text filled with the ForeColorBlend colours at their positions, with a halo of
// GlowColor Glow pixels wide. MouseOver, MouseOverColor, Pulse, PulseSpeed, Feather and BorderWidth
// are kept but not drawn.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace gLabel
{
    /// <summary>
    /// Gradient stops: colour iColor[i] at position iPoint[i] (0 to 1).
    /// </summary>
    public class cBlendItems
    {
        public Color[] iColor { get; set; } = new Color[] { Color.White, Color.White };
        public float[] iPoint { get; set; } = new float[] { 0F, 1F };
    }

    public class gLabel : Label
    {
        public enum eFillType { LinearGradient }

        public float BorderWidth { get; set; }
        public int Feather { get; set; }
        public eFillType FillType { get; set; }
        public LinearGradientMode FillTypeLinear { get; set; }
        public cBlendItems ForeColorBlend { get; set; } = new cBlendItems();
        public int Glow { get; set; }
        public Color GlowColor { get; set; }
        public bool MouseOver { get; set; }
        public Color MouseOverColor { get; set; }
        public bool Pulse { get; set; }
        public int PulseSpeed { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle area = ClientRectangle;
            if (area.Width <= 0 || area.Height <= 0 || string.IsNullOrEmpty(Text))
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
                path.AddString(Text, Font.FontFamily, (int)Font.Style, Font.SizeInPoints * e.Graphics.DpiY / 72F, area, format);

                for (int width = Glow; width > 0; width -= 3)
                    using (var pen = new Pen(Color.FromArgb(40, GlowColor), width) { LineJoin = LineJoin.Round })
                        e.Graphics.DrawPath(pen, path);

                using (var brush = new LinearGradientBrush(area, ForeColor, ForeColor, FillTypeLinear))
                {
                    Color[] colors = ForeColorBlend.iColor;
                    float[] points = ForeColorBlend.iPoint;
                    // Positions that don't pair with the colours are spread evenly instead.
                    if (points == null || points.Length != colors.Length)
                    {
                        points = new float[colors.Length];
                        for (int i = 0; i < colors.Length; i++)
                            points[i] = colors.Length == 1 ? 0F : (float)i / (colors.Length - 1);
                    }
                    if (colors.Length > 1)
                        brush.InterpolationColors = new ColorBlend { Colors = colors, Positions = points };
                    e.Graphics.FillPath(brush, path);
                }
            }
        }
    }
}
