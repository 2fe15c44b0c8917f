/*
 * Added: runs a floor copy while it shows that it works (written from
 * HandlerStrandCollection.ShowCopyDialog): on showing it copies through copyStrandAndFloor and
 * closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
    /// <summary>
    /// A modal marquee window that keeps the copy arguments from its constructor. When it is first
    /// shown, it runs copyStrandAndFloor synchronously on the UI thread and then closes itself. As
    /// a result, ShowDialog returns only after the copy has finished.
    /// </summary>
    public class DlgProcessBar : Form
    {
        readonly HandlerStrandCollection m_handler;
        readonly Handler_Floor m_source, m_target;
        readonly int m_nTargetIndex;
        readonly Handler_Strand m_strandTarget;

        public DlgProcessBar(HandlerStrandCollection handler, Handler_Floor source, Handler_Floor target, int nTargetIndex, Handler_Strand strandTarget)
        {
            m_handler = handler;
            m_source = source;
            m_target = target;
            m_nTargetIndex = nTargetIndex;
            m_strandTarget = strandTarget;
            Text = "Geschoss kopieren";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // Without a control box the user cannot close the window while the copy is running.
            ControlBox = false;
            ClientSize = new Size(300, 40);
            Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Bounds = new Rectangle(10, 10, 280, 20) });
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets the window and its marquee paint before the blocking copy takes over the UI
            // thread.
            Application.DoEvents();
            m_handler.copyStrandAndFloor(m_source, m_target, m_nTargetIndex, m_strandTarget);
            Close();
        }
    }
}
