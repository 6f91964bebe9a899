using System;
using System.Windows.Forms;

namespace DigiUserControls
{
    /// <summary>
    /// Backdrop panel: stays behind the other controls of its parent, also those added after it,
    /// so that they show in front of it
    /// </summary>
    public class DigiTPanel : Panel
    {
        Control owner;

        protected override void OnParentChanged(EventArgs e)
        {
            if (owner != null)
                owner.ControlAdded -= owner_ControlAdded;
            owner = Parent;
            if (owner != null)
                owner.ControlAdded += owner_ControlAdded;
            base.OnParentChanged(e);
        }

        void owner_ControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control != this)
                SendToBack();
        }
    }
}
