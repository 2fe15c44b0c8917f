/*
 * Registers the plugin's command-line commands through CommandMethod attributes. These commands
 * show the panel held by a static extension, open the license manager, show a test panel that is
 * created once and reused, and open the online help URL built from the installed license version.
 */
using Talrovel.Common;
using Talrovel.Common.Installation;
using Talrovel.Common.OnlineHelp;
using Talrovel.Dpni.BricsCad.Views.ToolPanels;
using Talrovel.Licensing.Dialogs;
using System.Diagnostics;
using Teigha.Runtime;

namespace Talrovel.Dpni.BricsCad
{
    public class DpniCommands
    {
        /// <summary>
        /// Must be assigned before ShowTalrovelPanel runs, or that command throws a null reference.
        /// </summary>
        public static TalrovelBricsCadExtension TalrovelBricsCadExtension { get; set; }

        public static TestPanel TestPanel;


        #region Commands

        [CommandMethod("ShowTalrovelPanel")]
        public static void ShowTalrovelPanel()
        {
            TalrovelBricsCadExtension.ShowTalrovelPanel();
        }

        [CommandMethod("TalrovelLicenseManager")]
        public static void TalrovelLicenseManager()
        {
            LicenseManager.Execute(null);
        }

        [CommandMethod("ShowTestPanel")]
        public static void ShowTestPanel()
        {
            // The panel is created on the first call and kept in the static field, so later calls
            // show the same instance.
            if (TestPanel == null)
                TestPanel = new TestPanel();
            TestPanel.Visible = true;
        }

        [CommandMethod("ShowHelp")]
        public static void ShowHelp()
        {
            var installationBase = Installations.GetDefaultInstance(true);
            var licenseVersion = installationBase.LicenseVersion;
            var productId = OnlineHelpProductId.DPNI;
            Process.Start(OnlineHelpUtils.GetOnlineHelpBaseUrl(licenseVersion, productId));
        }

        #endregion
    }
}
