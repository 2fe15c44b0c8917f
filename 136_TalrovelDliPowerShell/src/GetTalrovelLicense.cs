/*
 * Reloads the shared license file and writes one LicenseContainer per stored license. The Enable,
 * Disable and Remove cmdlets take these containers back through their License parameter, so this
 * cmdlet usually starts their pipelines. LicenseContainer exposes read-only properties of the
 * wrapped license. It keeps the raw object behind an internal accessor, so only code in this
 * assembly can act on it.
 */
using System.Management.Automation;
using Talrovel.Licensing;
using System.Linq;
using System.Windows.Forms;

namespace Talrovel.Dli.PowerShell
{
    [Cmdlet(VerbsCommon.Get, "TalrovelLicense")]
    [OutputType(typeof(LicenseContainer))]
    public class GetTalrovelLicense : PSCmdlet
    {
        protected override void ProcessRecord()
        {
            // Load runs before Licenses is read, so the list below comes from a fresh load on
            // every call.
            LicenseFile.Instance.Load();
            var licenses = LicenseFile.Instance.Licenses.Select(l=>new LicenseContainer(l));
            // Passing true enumerates the array, so each container goes down the pipeline as its
            // own object; an empty list writes nothing.
            WriteObject(licenses.ToArray(),true);
        }
    }

    public class LicenseContainer
    {
        /// <summary>
        /// Every property below reads straight from this license on each access, so values follow
        /// its current state rather than a snapshot.
        /// </summary>
        private readonly License _license;

        public LicenseContainer(License license)
        {
            _license = license;
        }

        /// <summary>
        /// Internal so the other cmdlets can reach the underlying license while PowerShell users
        /// only see the properties.
        /// </summary>
        internal License GetLicense()
        {
            return _license;
        }

        public string LicenseCode
        {
            get
            {
                // The code shown is whatever the license's ToString returns.
                return _license.ToString();
            }
        }

        public string Name
        {
            get 
            {
                return _license.Name;
            }
        }

        public string Company
        {
            get
            {
                return _license.Company;
            }
        }

        public string Manufacturer
        {
            get
            {
                return _license.Manufacturer;
            }
        }

        public Version Version
        {
            get
            {
                return _license.Version;
            }
        }

        public ulong CustomerId
        {
            get
            {
                return _license.CustomerID;
            }
        }

        public System.DateTime ExpirationDate
        {
            get
            {
                return _license.ExpirationDate;
            }
        }

        public LicenseModulList Modules
        {
            get
            {
                return _license.Modules;
            }
        }

        public int UserCount
        {
            get
            {
                return _license.UserCount;
            }
        }

        public bool ValidateName
        {
            get
            {
                return _license.ValidateName;
            }
        }

        public bool IsValid
        {
            get
            {
                return _license.IsValid;
            }
        }

        public System.DateTime InstallationDate
        {
            get
            {
                return _license.InstallationDate;
            }
        }

        public LicenseState State
        {
            get
            {
                return _license.State;
            }
        }
    }
}
