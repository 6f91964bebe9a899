using System;
using System.Drawing;

namespace DigiUserControls
{
    /// <summary>
    /// An entry of FontComboBox: a font family's name and a font of that family
    /// </summary>
    public class ComboBoxFontItem
    {
        public string Text { get; set; }

        public Font Font { get; set; }

        public override string ToString()
        {
            return Text;
        }

        /// <summary>
        /// Entries with the same name are the same entry, so a new item with a family's name
        /// selects that family in the list.
        /// </summary>
        public override bool Equals(object obj)
        {
            ComboBoxFontItem other = obj as ComboBoxFontItem;
            return other != null && other.Text == Text;
        }

        public override int GetHashCode()
        {
            return Text == null ? 0 : Text.GetHashCode();
        }
    }
}
