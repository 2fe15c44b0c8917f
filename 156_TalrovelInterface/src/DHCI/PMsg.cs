/*
 * The connection's own message window (DHCIMasterWin): the heat-load program posts its messages
 * (WM_HC ... WM_HC_Last) to this window's handle; the window hands them to its connection, which
 * also takes them from the queue itself while it waits for an answer. Written from its callers
 * (HHInstance: constructor, DHCIMasterWin, IsDhciMessage, HandleWM_HC_Messages).
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Talrovel.Interface.DHCI
{
    [ComVisible(false)]
    internal class PMsg : Form
    {
        private readonly HHInstance hhInstance;

        internal PMsg(HHInstance hhInstance)
        {
            this.hhInstance = hhInstance;
            ShowInTaskbar = false;
            Text = "DHCI";
        }

        protected override void WndProc(ref Message m)
        {
            if (hhInstance.IsDhciMessage(m.Msg))
                hhInstance.HandleWM_HC_Messages(m);
            else
                base.WndProc(ref m);
        }
    }
}
