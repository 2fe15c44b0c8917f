/*
 * Cmdlet that builds a license from a name, company and code, adds it to the shared license file
 * and writes it out wrapped in a LicenseContainer.
 */
using System.Management.Automation;
using Talrovel.Licensing;

namespace Talrovel.Dli.PowerShell
{
    [Cmdlet(VerbsCommon.New, "TalrovelLicense")]
    [OutputType(typeof(LicenseContainer))]
    public class NewTalrovelLicense : PSCmdlet
    {

        [Parameter(Position = 0, Mandatory = true)]
        public string Name { get; set; }

        [Parameter(Position = 1, Mandatory = true)]
        public string Company { get; set; }

        [Parameter(Position = 2, Mandatory = true)]
        public string LicenseCode { get; set; }

        protected override void ProcessRecord()
        {
            // FromCode takes company before name, the reverse of this cmdlet's positional order,
            // where Name comes first.
            var license =  LicenseFile.Instance.FromCode(Company, Name, LicenseCode);
            LicenseFile.Instance.Add(license);
            WriteObject(new LicenseContainer(license));
        }


    }
}
