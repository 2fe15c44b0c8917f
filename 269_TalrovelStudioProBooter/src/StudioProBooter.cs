/*
 * Runs a one-pass launch sequence through the single public entry, Run. The licence check goes
 * from CheckLicense to HandleLicense to GetLicenseType and also yields the installation's display
 * name. The terms-of-use wizard only runs after a successful check. The user settings act as
 * shared state: ShowLicenseAcceptanceWizard writes the timestamp, and Run sets the flag and saves
 * both together. The CAD process starts only if every earlier step succeeds.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Talrovel.Common.Installation;
using Talrovel.Core.TermsOfUseWizard.Views.LicenseAcceptance;
using Talrovel.Licensing;
using Talrovel.Licensing.Dialogs;
using Talrovel.StudioPro.Booter.Properties;
using Telerik.Windows.Controls;
using Application = System.Windows.Application;
using Color = System.Windows.Media.Color;
using License = Talrovel.Licensing.License;
using Version = Talrovel.Licensing.Version;

namespace Talrovel.StudioPro.Booter
{
    public class StudioProBooter
    {
        public static void Run(string bricscadExeFilePath, string arguments)
        {
            // The modifier state is read before any dialog opens, so it reflects the keys held at
            // launch.
            var controlKeyPressed = Keyboard.Modifiers.HasFlag(ModifierKeys.Control);

            // A false result means there is still no full licence after the demo-mode dialog, so
            // the wizard and the launch are skipped.
            if (!CheckLicense(bricscadExeFilePath, out var applicationDisplayName))
                return;

            if (controlKeyPressed || !Settings.Default.HasLicenseBeenAccepted)
            {
                // Declining the wizard leaves the stored flag unchanged and ends without starting
                // the program.
                if (ShowLicenseAcceptanceWizard(applicationDisplayName, Settings.Default.HasLicenseBeenAccepted))
                {
                    Settings.Default.HasLicenseBeenAccepted = true;
                    // Save also persists the TimeStampOfAcceptance written by
                    // ShowLicenseAcceptanceWizard, which never saves on its own.
                    Settings.Default.Save();
                }
                else
                    return;
            }

            StartStudioPro(bricscadExeFilePath, arguments);
        }

        private static bool CheckLicense(string bricscadExeFilePath, out string applicationDisplayName)
        {
            // There is only one retry: after the demo dialog and the reload, the second
            // HandleLicense result is final, and on failure its message box appears a second time.
            if (!HandleLicense(bricscadExeFilePath, out applicationDisplayName))
            {
                using (var dlg = new DlgDemoMode())
                {
                    dlg.ShowDialog();
                }

                // Neu laden
                LicenseFile.Instance.Load();
                return HandleLicense(bricscadExeFilePath, out applicationDisplayName);
            }

            return true;
        }

        private static bool HandleLicense(string bricscadExeFilePath, out string applicationDisplayName)
        {
            const int applicationModul = 10;
            
            // The executable's installation is set as the default, and its LicenseVersion, for
            // example "3.1", becomes major 3 and minor 1 for the match below.
            var installations = Installations.SetAsDefaultInstance(bricscadExeFilePath, true);
            var licenseVersion = installations.LicenseVersion.Split('.');
            var version = new Version(int.Parse(licenseVersion[0]), int.Parse(licenseVersion[1]));

            // A licence qualifies only if it is valid, matches both version parts and grants this
            // module as Vollversiona.
            var validLicenses = LicenseFile.Instance.Licenses.Where(l => l.IsValid && l.Version == version && l.Modules.Any(m => m.ID == applicationModul && m.LicenseType == LicenseType.Vollversiona));

            // This takes the first installation whose licence id equals the manufacturer of a
            // qualifying licence. When none matches, brics and currentLicense both end up null.
            var brics = installations.InstallationInfo.FirstOrDefault(i =>
                validLicenses.Any(l => l.Manufacturer == i.License.Id));

            var currentLicense = validLicenses.FirstOrDefault(l => l.Manufacturer == brics?.License.Id);
            if (currentLicense != null) 
                LicenseFile.Instance.CheckLicense(currentLicense.Manufacturer, currentLicense.Version.ToString(), applicationModul);

            applicationDisplayName = brics?.Installation.DisplayName;

            // A null currentLicense gives Unbestimmt, so the message box shows, false is returned
            // and applicationDisplayName stays null.
            if (GetLicenseType(applicationModul, currentLicense) != LicenseType.Vollversiona)
            {
                MessageBox.Show("Keine gültige Lizenz gefunden.", "Achtung", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            return true;
        }

        private static LicenseType GetLicenseType(int module, License currentLicense)
        {
            if (currentLicense == null)
                return LicenseType.Unbestimmt;

            // SingleOrDefault expects at most one module with this id in a licence.
            var brixLicenseType = currentLicense.Modules.SingleOrDefault(l => l.ID == module);
            if (brixLicenseType == null)
                return LicenseType.Unbestimmt;
            return brixLicenseType.LicenseType;
        }

        private static bool ShowLicenseAcceptanceWizard(string applicationDisplayName, bool hasLicenseBeenAccepted)
        {
            // The WPF Application, the Telerik theme and the palette are set up only on the wizard
            // path, before the wizard is created.
            var application = new Application();

            StyleManager.ApplicationTheme = new Windows11Theme();
            var newAccentColor = Color.FromRgb(131, 131, 131);
            Windows11Palette.Palette.AccentColor = newAccentColor;
            Windows11Palette.Palette.AccentSelectedColor = newAccentColor;
            Windows11Palette.Palette.AccentMouseOverColor = Color.FromRgb(192, 0, 134);
            Windows11Palette.Palette.SelectedColor = Color.FromRgb(204, 232, 255);
            Windows11Palette.Palette.SubtleColor = Color.FromRgb(229, 243, 255);
            Windows11Palette.Palette.SubtleSecondaryColor = Color.FromRgb(229, 243, 255);
            Windows11Palette.Palette.SecondaryForegroundColor = Colors.Black;

            var wizard = new LicensesAcceptanceWizard();
            // The timestamp is null on a first acceptance. The wizard may fill it through ref, and
            // only a non-null value replaces the stored one.
            var timeStampOfAcceptance = hasLicenseBeenAccepted ? Settings.Default.TimeStampOfAcceptance : (DateTime?)null;
            if (!wizard.Show(applicationDisplayName, ref timeStampOfAcceptance))
                return false;
            if (timeStampOfAcceptance != null)
                Settings.Default.TimeStampOfAcceptance = timeStampOfAcceptance.Value;
            return true;
        }

        private static void StartStudioPro(string bricscadExeFilePath, string arguments)
        {
            var startInfo = new ProcessStartInfo
            {
                FileName = bricscadExeFilePath,
                Arguments = arguments
            };

            using (var process = new Process { StartInfo = startInfo })
            {
                // The started process is not waited on, so Run returns right after the launch.
                process.Start();
            }
        }
    }
}
