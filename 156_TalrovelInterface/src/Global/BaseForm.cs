/*
 * The base of the interface's dialogs: the Talrovel base the dialog works for and the pale pink the
 * dialogs' lists draw every other row with. Written from its callers (LabelOptionDlg, SymConfDlg).
 */
using System.Drawing;
using System.Windows.Forms;

namespace Talrovel.Interface.Global
{
    public class BaseForm : Form
    {
        protected static readonly Brush DenPink = new SolidBrush(Color.FromArgb(255, 228, 235));

        public TalrovelBase TalrovelBase { get; set; }
    }
}
