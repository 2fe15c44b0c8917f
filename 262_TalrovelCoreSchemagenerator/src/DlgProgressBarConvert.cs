/*
 * Added: the note shown while the transferred schematic is converted to the pipe-network document
 * (written from Handler_AMainForm.TransferDataToTalrovel: Show, SetText, Close).
 */
using System.Drawing;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
    public class DlgProgressBarConvert : Form
    {
        readonly Label m_label = new Label { Bounds = new Rectangle(10, 10, 380, 40) };

        public DlgProgressBarConvert()
        {
            Text = ResString.strAppName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(400, 60);
            Controls.Add(m_label);
        }

        public void SetText(string strText)
        {
            m_label.Text = strText;
            m_label.Refresh();
        }
    }
}
