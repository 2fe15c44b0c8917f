/*
 * The wait and progress windows of the heat-load connection. Written from their caller (HHInstance).
 */
using System.Windows.Forms;

namespace Talrovel.Interface.DHCI.Dialogs
{
    /// <summary>Shown while the heat-load program does not answer.</summary>
    internal class ProgressForm : Form
    {
        private readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Fill };

        internal ProgressForm()
        {
            Text = "Heizlast/Heizflächen";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(300, 24);
            TopMost = true;
            Controls.Add(bar);
        }

        public int Value
        {
            get { return bar.Value; }
            set { bar.Value = value; }
        }

        public int Maximum => bar.Maximum;
    }

    /// <summary>Shown while the heat-load program waits for the user to log in.</summary>
    internal class WaitForLogIn : Form
    {
        internal WaitForLogIn()
        {
            Text = "Heizlast/Heizflächen";
            Controls.Add(new Label { Text = "Bitte melden Sie sich in der Heizlastberechnung an.", Dock = DockStyle.Fill });
        }
    }
}
