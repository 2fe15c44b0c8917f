/*
 * Opens the license manager dialog through LicenseManager.Execute, passing no owner window.
 */
using System.Management.Automation;
using System.Windows.Forms;
using Talrovel.Licensing;
using Talrovel.Licensing.Dialogs;

namespace Talrovel.Dli.PowerShell
{
    /// <summary>
    /// Shows the DLI UI
    /// </summary>
    [Cmdlet(VerbsCommon.Show, "TalrovelLicenseManager")]
    public class ShowTalrovelLicenseManager : PSCmdlet
    {
        protected override void ProcessRecord()
        {
            
            // The cast gives the null literal the IWin32Window type for the call.
            LicenseManager.Execute((IWin32Window)null);

        }
    }
}
