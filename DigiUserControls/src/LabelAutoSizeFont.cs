/*
 * Draws the label's text itself at a pixel size found by trial. It starts from the height of the
 * padded client area and shrinks the font by a tenth until TextRenderer reports that the text
 * fits. TextAlign is turned into TextFormatFlags, which are used both to measure and to draw.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DigiUserControls
{
    /// <summary>
    /// Label whose text is drawn at the largest size of its font that fits the label
    /// </summary>
    public class LabelAutoSizeFont : Label
    {
        public LabelAutoSizeFont()
        {
            // The fitted size depends on the client size, so every resize must repaint.
            this.ResizeRedraw = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rc = new Rectangle(Padding.Left, Padding.Top,
                ClientSize.Width - Padding.Horizontal, ClientSize.Height - Padding.Vertical);
            // Empty text, or padding that leaves no room, draws nothing.
            if (Text.Length == 0 || rc.Width <= 0 || rc.Height <= 0)
                return;

            TextFormatFlags flags = AlignmentFlags(TextAlign);
            float size = rc.Height;
            Font font = new Font(Font.FontFamily, size, Font.Style, GraphicsUnit.Pixel);
            // For a 40-pixel area the sizes run 40, 36, 32.4 and so on; once size is 1 or less,
            // the last font is used even if the text still overflows.
            while (size > 1)
            {
                Size needed = TextRenderer.MeasureText(e.Graphics, Text, font, rc.Size, flags);
                if (needed.Width <= rc.Width && needed.Height <= rc.Height)
                    break;
                font.Dispose();
                size = size * 0.9f;
                font = new Font(Font.FontFamily, size, Font.Style, GraphicsUnit.Pixel);
            }
            TextRenderer.DrawText(e.Graphics, Text, font, rc, Enabled ? ForeColor : SystemColors.GrayText, flags);
            font.Dispose();
        }

        /// <summary>
        /// TextFormatFlags.Left and Top are zero, so only centre, right, middle and bottom cells
        /// add bits.
        /// </summary>
        static TextFormatFlags AlignmentFlags(ContentAlignment align)
        {
            TextFormatFlags flags = TextFormatFlags.Left;
            if ((align & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
                flags = TextFormatFlags.HorizontalCenter;
            else if ((align & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
                flags = TextFormatFlags.Right;

            if ((align & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
                flags |= TextFormatFlags.VerticalCenter;
            else if ((align & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
                flags |= TextFormatFlags.Bottom;
            return flags;
        }
    }
}
