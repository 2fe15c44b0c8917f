// STAND-IN: replaces the licence vendor's activation web service (the web reference whose address
// is the setting dli_net_talrovel_dliservice_dliService). That server cannot be had here, and a
// licence server stand-in always refuses: every activation, deactivation and confirmation fails.
using Talrovel.Licensing.Properties;

namespace Talrovel.Licensing.Service
{
    /// <summary>
    /// Stand-in for the licence server: refuses everything.
    /// </summary>
    public class dliService
    {
        public dliService()
        {
            Url = Settings.Default.dli_net_talrovel_dliservice_dliService;
        }

        public string Url { get; set; }

        /// <summary>Would return the activation of the code for the machine; refuses.</summary>
        public string ActivateLicense(string code, string systemId, string name, string company)
        {
            throw Refused();
        }

        /// <summary>Would give the activation back; refuses.</summary>
        public void DeactivateLicense(string code, string systemId, string activation)
        {
            throw Refused();
        }

        /// <summary>Would confirm an activation; confirms none.</summary>
        public bool VerifyActivation(string code, string systemId, string activation)
        {
            return false;
        }

        private LicenseException Refused()
        {
            return new LicenseException($"Der Lizenzserver ({Url}) hat die Anfrage abgelehnt.");
        }
    }
}
