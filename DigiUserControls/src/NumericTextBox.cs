using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DigiUserControls
{
    /// <summary>
    /// Text box that takes whole numbers only, with an optional leading minus
    /// </summary>
    public class NumericTextBox : TextBox
    {
        string lastValid = "";

        /// <summary>
        /// Any change that is not a whole number (typed or pasted) is undone.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if (Regex.IsMatch(Text, @"^-?[0-9]*$"))
            {
                lastValid = Text;
                base.OnTextChanged(e);
            }
            else
            {
                int caret = SelectionStart - (Text.Length - lastValid.Length);
                Text = lastValid;
                SelectionStart = Math.Max(0, Math.Min(caret, lastValid.Length));
            }
        }
    }
}
