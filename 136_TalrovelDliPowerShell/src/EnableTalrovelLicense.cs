/*
 * Cmdlet that activates each given license by calling Activate on the wrapped license with the
 * supplied name and company; only License accepts pipeline input.
 */
using System.Management.Automation;
using Talrovel.Licensing;

namespace Talrovel.Dli.PowerShell
{
    [Cmdlet(VerbsLifecycle.Enable, "TalrovelLicense")]
    public class EnableTalrovelLicense : PSCmdlet
    {
        [Parameter(Position = 0, Mandatory = true)]
        public string Name { get; set; }

        [Parameter(Position = 1, Mandatory = true)]
        public string Company { get; set; }

        [Parameter(Position = 2, Mandatory = true, ValueFromPipeline = true)]
        public LicenseContainer[] License { get; set; }

        protected override void ProcessRecord()
        {
            
            foreach (var l in License)
            {
                // Name and Company are bound once for the whole command, so every license in the
                // batch is activated with the same pair.
                l.GetLicense().Activate(Name,Company);                
            }

        }
    }
}
