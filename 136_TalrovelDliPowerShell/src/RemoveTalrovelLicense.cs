/*
 * Cmdlet that removes each given license from the license file it belongs to.
 */
using System.Management.Automation;
using Talrovel.Licensing;

namespace Talrovel.Dli.PowerShell
{

    [Cmdlet(VerbsCommon.Remove, "TalrovelLicense")]
    [OutputType(typeof(LicenseContainer))]
    public class RemoveTalrovelLicense : PSCmdlet
    {

        [Parameter(Position = 0, Mandatory = true, ValueFromPipeline = true)]
        public LicenseContainer[] License { get; set; }


        protected override void ProcessRecord()
        {
            foreach (var l in License)
            {
                var lic = l.GetLicense();
                // The license's own LicenseFile reference is used rather than
                // LicenseFile.Instance, so removal goes to whichever file holds this license.
                lic.LicenseFile.Remove(lic);
            }
        }


    }
}
