using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DigiUserControls
{
    /// <summary>
    /// Button painted with a gradient, with its own colors while hovered and pressed
    /// </summary>
    public class DigiButton : Button
    {
        bool hover;
        bool pressed;

        float angle;
        /// <summary>
        /// Gets or sets the gradient angle in degrees (90 runs from top to bottom)
        /// </summary>
        public float Angle
        {
            get { return angle; }
            set { angle = value; Invalidate(); }
        }

        bool dynamicFontSize;
        /// <summary>
        /// Gets or sets whether the text is drawn at the largest size that fits the button
        /// </summary>
        public bool DynamicFontSize
        {
            get { return dynamicFontSize; }
            set { dynamicFontSize = value; Invalidate(); }
        }

        Color startColor;
        /// <summary>
        /// Gets or sets the first gradient color
        /// </summary>
        public Color StartColor
        {
            get { return startColor; }
            set { startColor = value; Invalidate(); }
        }

        Color endColor;
        /// <summary>
        /// Gets or sets the second gradient color
        /// </summary>
        public Color EndColor
        {
            get { return endColor; }
            set { endColor = value; Invalidate(); }
        }

        Color startHoverColor;
        /// <summary>
        /// Gets or sets the first gradient color while the mouse is over the button
        /// </summary>
        public Color StartHoverColor
        {
            get { return startHoverColor; }
            set { startHoverColor = value; Invalidate(); }
        }

        Color endHoverColor;
        /// <summary>
        /// Gets or sets the second gradient color while the mouse is over the button
        /// </summary>
        public Color EndHoverColor
        {
            get { return endHoverColor; }
            set { endHoverColor = value; Invalidate(); }
        }

        Color mouseClickedColor;
        /// <summary>
        /// Gets or sets the color of the button while it is pressed
        /// </summary>
        public Color MouseClickedColor
        {
            get { return mouseClickedColor; }
            set { mouseClickedColor = value; Invalidate(); }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            hover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hover = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressed = true;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Rectangle rc = ClientRectangle;
            if (rc.Width <= 0 || rc.Height <= 0)
                return;

            Graphics g = pevent.Graphics;
            if (pressed)
            {
                using (SolidBrush br = new SolidBrush(mouseClickedColor))
                    g.FillRectangle(br, rc);
            }
            else
            {
                using (LinearGradientBrush br = new LinearGradientBrush(rc,
                    hover ? startHoverColor : startColor, hover ? endHoverColor : endColor, angle))
                    g.FillRectangle(br, rc);
            }

            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                Font font = dynamicFontSize ? FitFont(g, sf, rc) : Font;
                using (SolidBrush br = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                    g.DrawString(Text, font, br, rc, sf);
                if (font != Font)
                    font.Dispose();
            }
        }

        /// <summary>
        /// Largest size of the button's font at which the text fits inside the button
        /// </summary>
        Font FitFont(Graphics g, StringFormat sf, Rectangle rc)
        {
            float size = rc.Height * 72f / g.DpiY;
            Font font = new Font(Font.FontFamily, size, Font.Style, GraphicsUnit.Point);
            while (size > 1)
            {
                SizeF needed = g.MeasureString(Text, font, new PointF(0, 0), sf);
                if (needed.Width <= rc.Width && needed.Height <= rc.Height)
                    break;
                font.Dispose();
                size = size * 0.9f;
                font = new Font(Font.FontFamily, size, Font.Style, GraphicsUnit.Point);
            }
            return font;
        }
    }
}
