/*
 * Added: the preview window of a built schematic (written from its callers, openPreview and the
 * quader test): it shows the expanded quader array in a Q_CtrExpandedQuaderArray.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
    public class Q_DlgTestExpandedQuaderArray : Form, I_CtrExpandedQuaderParent
    {
        public Q_DlgTestExpandedQuaderArray(Q_ExpandedQuaderArray eqa)
        {
            Text = ResString.strAppName;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(900, 700);
            var ctr = new Q_CtrExpandedQuaderArray(this) { Dock = DockStyle.Fill };
            Controls.Add(ctr);
            ctr.SetNewExpandedQuaderArray(eqa);
        }

        public void ReceiveMouseMoveFromCtrExpandedQuaderParent(MouseEventArgs e)
        {
        }
    }
}
