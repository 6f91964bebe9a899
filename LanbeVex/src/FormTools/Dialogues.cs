using System;
using System.Windows.Forms;
using Tools;

namespace FormTools
{
    public static class Dialogues
    {
        /// <summary>
        /// Shows msg in a message box with the icon for type; an exception's message is added
        /// below it.
        /// </summary>
        public static void CallDialog(string msg, string title, DialogType type, IWin32Window owner = null, Exception ex = null)
        {
            MessageBoxIcon icon = type == DialogType.Error ? MessageBoxIcon.Error : type == DialogType.Warning ? MessageBoxIcon.Warning : MessageBoxIcon.Information;

            if (ex != null)
                msg += Environment.NewLine + Environment.NewLine + ex.Message;

            MessageBox.Show(owner, msg, title, MessageBoxButtons.OK, icon);
        }
    }
}
