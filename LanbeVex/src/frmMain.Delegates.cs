/*
 * Declares private delegate types inside frmMain that match a parameterless void method and the
 * handler signatures for timer elapsed, general, countdown-end and remote events.
 */
using System;
using System.Drawing.Imaging;
using FormTools.Components;
using AxWMPLib;
using DGApplication.UI.WinForms;
using Tools;
using System.Runtime.CompilerServices;
using static Wireless.Transceiver;
using System.Windows.Forms;

namespace LanbeVex
{
    public partial class frmMain : AwareForm
    {
        private delegate void delVoidEmpty();

        #region "Delegates"

        /// <summary>
        /// Same shape as the System.Timers.Timer Elapsed handler, whose events arrive on a
        /// thread-pool thread.
        /// </summary>
        private delegate void delTimedEventHandler(object sender, System.Timers.ElapsedEventArgs e);

        private delegate void delEventHandler(object sender, EventArgs e);

        private delegate void delCountDownEndDelegate(object sender, CountDown.CountdownEndEventArgs e);

        private delegate void delRemoteEventHandler(RemoteEventArgs e);
        #endregion
    }
}
