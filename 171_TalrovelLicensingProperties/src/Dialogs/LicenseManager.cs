/*
 * Lists the licences of a licence file with code, customer, expiry, state, user count and modules,
 * and lets the user add, deactivate or delete them. Each action works on the licence or the file,
 * and then Fill rebuilds the rows from the file's in-memory licences. Run wraps deactivate and
 * delete so that a LicenseException becomes a message box, and UpdateButtons ties Deactivate and
 * Delete to the single selected row.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Talrovel.Licensing.Properties;

namespace Talrovel.Licensing.Dialogs
{
    /// <summary>
    /// The licence manager: lists the licences of the licence file and lets the user enter,
    /// deactivate and delete them.
    /// </summary>
    public class LicenseManager : Form
    {
        private readonly LicenseFile _licenseFile;
        private readonly ListView _list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
        /// <summary>
        /// Shows why the licence file could not be read, and is empty when it loaded.
        /// </summary>
        private readonly Label _error = new Label { Dock = DockStyle.Top, ForeColor = Color.DarkRed, AutoSize = true };
        private readonly Button _deactivate = new Button { Text = Resources.DlgActivate_Deactivate, AutoSize = true };
        private readonly Button _delete = new Button { Text = "Löschen", AutoSize = true };

        internal LicenseManager(LicenseFile licenseFile)
        {
            _licenseFile = licenseFile;
            Text = Resources.Licensing;
            Size = new Size(760, 360);
            StartPosition = FormStartPosition.CenterParent;

            _list.Columns.Add("Lizenz", 260);
            _list.Columns.Add(Resources.Licensemanager_CustomerID, 90);
            _list.Columns.Add(Resources.Licensemanager_Expiration, 90);
            _list.Columns.Add(Resources.Licensemanager_LicenseState, 90);
            _list.Columns.Add(Resources.Licensemanager_UserCount, 70);
            _list.Columns.Add("Module", 120);
            _list.SelectedIndexChanged += (s, e) => UpdateButtons();

            var add = new Button { Text = "Lizenz eingeben...", AutoSize = true };
            var close = new Button { Text = "Schließen", AutoSize = true, DialogResult = DialogResult.OK };
            add.Click += (s, e) => AddLicense();
            _deactivate.Click += (s, e) => DeactivateLicense();
            _delete.Click += (s, e) => DeleteLicense();
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { close, _delete, _deactivate, add });
            AcceptButton = close;

            // _list, docked Fill, is added first so it is docked last and takes only the space
            // that the Top label and the Bottom buttons leave.
            Controls.Add(_list);
            Controls.Add(_error);
            Controls.Add(buttons);
            Fill();
        }

        /// <summary>
        /// Shows the licence manager for the licence file of this machine.
        /// </summary>
        public static void Execute(IWin32Window owner)
        {
            // Reloads the shared instance before showing it, so licences changed on disk since it
            // was first read appear. The reload clears and rebuilds its lists for every user of
            // Instance.
            LicenseFile.Instance.Load();
            using (var dlg = new LicenseManager(LicenseFile.Instance))
                dlg.ShowDialog(owner);
        }

        /// <summary>
        /// Null unless exactly one row is selected; the row's Tag holds the License that Fill put
        /// there.
        /// </summary>
        private License Selected => _list.SelectedItems.Count == 1 ? (License)_list.SelectedItems[0].Tag : null;

        private void Fill()
        {
            _list.Items.Clear();
            foreach (var license in _licenseFile.Licenses)
            {
                // IsValid is evaluated for each row on every Fill, and for an activated, unexpired
                // licence of this machine it calls VerifyActivation on a new dliService. Licences
                // that are not valid are shown in gray.
                var item = new ListViewItem(new[]
                {
                    license.ToString(),
                    license.CustomerID.ToString(),
                    license.ExpirationDate.ToString(Resources.DateFormat),
                    StateText(license),
                    license.UserCount.ToString(),
                    license.Modules.ToString(),
                }) { Tag = license, ForeColor = license.IsValid ? SystemColors.WindowText : Color.Gray };
                _list.Items.Add(item);
            }
            _error.Text = _licenseFile.LoadError == null ? string.Empty : Resources.Licensemanager_LicenseFileError + " " + _licenseFile.LoadError;
            UpdateButtons();
        }

        private static string StateText(License license)
        {
            switch (license.State)
            {
                case LicenseState.activated: return Resources.LicenseState_activated;
                case LicenseState.deactivated: return Resources.LicenseState_deactivated;
                case LicenseState.dongle: return Resources.LicenseState_dongle;
                // Free and any other state fall to the free text.
                default: return Resources.LicenseState_free;
            }
        }

        private void UpdateButtons()
        {
            // Delete stays enabled for an activated licence too; Remove then throws, and Run shows
            // the message asking to deactivate first.
            _deactivate.Enabled = Selected?.State == LicenseState.activated;
            _delete.Enabled = Selected != null;
        }

        private void AddLicense()
        {
            using (var dlg = new DlgActivateLicense(_licenseFile))
                dlg.ShowDialog(this);
            // The list is rebuilt whatever the dialog returned, because the licence stays in the
            // file even when its activation failed.
            Fill();
        }

        private void DeactivateLicense()
        {
            var license = Selected;
            if (MessageBox.Show(this, Resources.Licensemanager_WantDeactivate, Resources.Attention, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            Run(license.Deactivate);
        }

        private void DeleteLicense()
        {
            var license = Selected;
            if (MessageBox.Show(this, Resources.Licensemanager_DeleteLicense, Resources.Attention, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            Run(() => _licenseFile.Remove(license));
        }

        private void Run(Action action)
        {
            try
            {
                action();
            }
            catch (LicenseException e)
            {
                MessageBox.Show(this, e.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Fill also runs after a caught failure, because Deactivate or Remove may already have
            // changed the licence or the list in memory before Save threw. Exceptions other than
            // LicenseException leave the method before Fill.
            Fill();
        }
    }
}
