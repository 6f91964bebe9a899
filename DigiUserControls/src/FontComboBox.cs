using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace DigiUserControls
{
    /// <summary>
    /// Combo box listing the installed font families
    /// </summary>
    public class FontComboBox : ComboBox
    {
        bool drawInFont;

        /// <summary>
        /// Fills the list with one ComboBoxFontItem per installed font family that has a regular
        /// style.
        /// </summary>
        /// <param name="drawItemsInFont">true draws each entry in its own font (when owner drawn)</param>
        public void Populate(bool drawItemsInFont)
        {
            drawInFont = drawItemsInFont;
            BeginUpdate();
            Items.Clear();
            using (InstalledFontCollection fonts = new InstalledFontCollection())
            {
                foreach (FontFamily family in fonts.Families)
                {
                    if (!family.IsStyleAvailable(FontStyle.Regular))
                        continue;
                    ComboBoxFontItem item = new ComboBoxFontItem();
                    item.Text = family.Name;
                    // a family can be installed more than once under the same name
                    if (Items.Contains(item))
                        continue;
                    item.Font = new Font(family, Font.Size, FontStyle.Regular);
                    Items.Add(item);
                }
            }
            EndUpdate();
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            if (e.Index > -1 && drawInFont)
                e.ItemHeight = (Items[e.Index] as ComboBoxFontItem).Font.Height;
            base.OnMeasureItem(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index > -1)
            {
                ComboBoxFontItem item = Items[e.Index] as ComboBoxFontItem;
                using (SolidBrush br = new SolidBrush(e.ForeColor))
                    e.Graphics.DrawString(item.Text, drawInFont ? item.Font : Font, br, e.Bounds);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
