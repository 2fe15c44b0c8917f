/*
 * Added: the progress of the transfer of a schematic (written from
 * Q_ExpandedQuaderArray.TransferArrayDataToCPW: InitProgressBar, StepIt, Close).
 */
using System.Drawing;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
    /// <summary>
    /// A determinate progress window without a control box. The caller sets the range with
    /// InitProgressBar and then calls StepIt once per unit of work, each call advancing by a Step
    /// of 1.
    /// </summary>
    public class DlgProgressBar : Form
    {
        readonly ProgressBar m_progressBar = new ProgressBar { Bounds = new Rectangle(10, 10, 280, 20), Step = 1 };

        public DlgProgressBar()
        {
            Text = ResString.strAppName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 40);
            Controls.Add(m_progressBar);
        }

        public void InitProgressBar(int nMax)
        {
            m_progressBar.Maximum = nMax;
            m_progressBar.Value = 0;
        }

        public void StepIt()
        {
            // Extra calls beyond the maximum are ignored instead of pushing the bar past its end.
            if (m_progressBar.Value < m_progressBar.Maximum)
                m_progressBar.PerformStep();
        }
    }
}
