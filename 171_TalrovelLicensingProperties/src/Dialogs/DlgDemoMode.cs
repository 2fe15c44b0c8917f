/*
 * Shows a modal notice that no valid licence was found, with a button that opens the licence
 * manager on top of it and an OK button that closes it.
 */
using System.Drawing;
using System.Windows.Forms;
using Talrovel.Licensing.Properties;

namespace Talrovel.Licensing.Dialogs
{
    /// <summary>
    /// Tells that no valid licence was found and offers the licence manager to enter one.
    /// </summary>
    public class DlgDemoMode : Form
    {
        public DlgDemoMode()
        {
            Text = Resources.Hint;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            MinimizeBox = MaximizeBox = false;

            var manager = new Button { Text = Resources.Licensing + "...", AutoSize = true };
            var ok = new Button { Text = "OK", AutoSize = true, DialogResult = DialogResult.OK };
            // The manager reloads the shared licence file and runs modally; this notice stays open
            // afterwards and does not look at the outcome.
            manager.Click += (s, e) => LicenseManager.Execute(this);
            var table = new TableLayoutPanel { ColumnCount = 1, AutoSize = true, Padding = new Padding(12) };
            // A maximum height of 0 leaves the height free, so the text wraps at 420 pixels and
            // grows downward.
            table.Controls.Add(new Label { Text = "Es wurde keine gültige Lizenz gefunden. Im Lizenzmanager können Sie eine Lizenz eingeben.", AutoSize = true, MaximumSize = new Size(420, 0) });
            var buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            buttons.Controls.AddRange(new Control[] { ok, manager });
            table.Controls.Add(buttons);
            Controls.Add(table);
            AcceptButton = ok;
        }
    }
}
