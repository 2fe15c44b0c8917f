/*
 * Added: changes the room text left or right of a floor (written from Ctr_StrandCollection, which
 * opens it on a right click on the text and takes getNewText() on OK).
 */
using System.Drawing;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
    public class DlgChangeFloorText : Form
    {
        readonly TextBox m_textBox = new TextBox();

        public DlgChangeFloorText(string strText)
        {
            Text = ResString.strRoomTextLeft.Split(' ')[0];
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(260, 70);
            m_textBox.SetBounds(10, 10, 240, 20);
            m_textBox.Text = strText;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(94, 40, 75, 23) };
            var cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(175, 40, 75, 23) };
            Controls.AddRange(new Control[] { m_textBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string getNewText()
        {
            return m_textBox.Text;
        }
    }
}
