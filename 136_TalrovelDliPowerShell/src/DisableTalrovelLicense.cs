/*
 * Cmdlet that deactivates licenses: it takes LicenseContainer objects, usually piped from
 * Get-TalrovelLicense, and calls Deactivate on each wrapped license without writing anything back.
 */
using System.Management.Automation;
using Talrovel.Licensing;

namespace Talrovel.Dli.PowerShell
{
    [Cmdlet(VerbsLifecycle.Disable, "TalrovelLicense")]
    [OutputType(typeof(LicenseContainer))]
    public class DisableTalrovelLicense : PSCmdlet
    {
        [Parameter(Position = 0, Mandatory = true,ValueFromPipeline = true)]
        public LicenseContainer[] License { get; set; }

        protected override void ProcessRecord()
        {
            
            // Piped input arrives one object per ProcessRecord call, while an array passed
            // directly is walked here in one call.
            foreach (var l in License)
            {
                l.GetLicense().Deactivate();                
            }

        }
    }
}
