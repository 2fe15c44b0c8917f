/*
 * Collects owner name, company and licence code, and on OK turns them into a licence, enters it
 * into the given licence file and activates it for this machine. Activate_ runs these steps in
 * that order. Any LicenseException from them is shown in a message box and leaves the dialog open
 * for another try, while success sets DialogResult to OK, which closes the modal dialog.
 */
using System.Drawing;
using System.Windows.Forms;
using Talrovel.Licensing.Properties;

namespace Talrovel.Licensing.Dialogs
{
    /// <summary>
    /// Asks for owner and licence code, enters the licence into the licence file and activates it
    /// at the licence server.
    /// </summary>
    internal class DlgActivateLicense : Form
    {
        private readonly LicenseFile _licenseFile;
        private readonly TextBox _name = new TextBox { Width = 300 };
        private readonly TextBox _company = new TextBox { Width = 300 };
        private readonly TextBox _code = new TextBox { Width = 300 };

        public DlgActivateLicense(LicenseFile licenseFile)
        {
            _licenseFile = licenseFile;
            Text = Resources.Licensing;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            MinimizeBox = MaximizeBox = false;

            var ok = new Button { Text = "OK", AutoSize = true };
            var cancel = new Button { Text = "Abbrechen", AutoSize = true, DialogResult = DialogResult.Cancel };
            // OK carries no DialogResult, so the dialog only closes once Activate_ gets through
            // every step, while Cancel closes at once without any checks.
            ok.Click += (s, e) => Activate_();
            var table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            table.Controls.Add(new Label { Text = "Name", AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(_name);
            table.Controls.Add(new Label { Text = "Firma", AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(_company);
            table.Controls.Add(new Label { Text = "Lizenzcode", AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(_code);
            var buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            // With right-to-left flow the first control added, Cancel, ends up rightmost and OK to
            // its left.
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            table.Controls.Add(buttons);
            table.SetColumnSpan(buttons, 2);
            Controls.Add(table);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void Activate_()
        {
            try
            {
                if (string.IsNullOrWhiteSpace(_name.Text))
                    throw new LicenseException(Resources.DlgActivateLicense_CompleteName);
                if (string.IsNullOrWhiteSpace(_company.Text))
                    throw new LicenseException(Resources.DlgActivateLicense_CompleteCompany);
                // FromCode throws when the code is malformed or, for a code bound to its owner,
                // when name and company do not fit its check. Add throws for a code already in the
                // file, and it writes the file.
                var license = _licenseFile.FromCode(_company.Text, _name.Text, _code.Text);
                _licenseFile.Add(license);
                // The licence stays entered even when the activation fails; it can be deleted in
                // the licence manager.
                license.Activate(_name.Text, _company.Text);
                // Setting DialogResult on a modal form closes it and hands OK back to the caller.
                DialogResult = DialogResult.OK;
            }
            catch (LicenseException e)
            {
                MessageBox.Show(this, e.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
