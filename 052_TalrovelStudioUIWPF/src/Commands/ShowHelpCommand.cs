/*
 * Opens the online help start page. GetUserInput builds the base URL from the installed license
 * version with no product id and hands it to Process.Start, which opens it in the system's default
 * handler. It always returns true.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Services.Licensing;
using Talrovel.Common.OnlineHelp;

using System.Diagnostics;

using Talrovel.Common;

namespace Talrovel.Studio.UI.WPF.Commands
{
    [CommandRegistration( "ShowHelp" )]
    class ShowHelpCommand : StudioCommand
    {
        #region member variables
        private readonly ILicenseService _licenseService;    // Service-Referenz
        #endregion

        #region ctor
        public ShowHelpCommand( ILicenseService licenseService )
        {
            _licenseService = licenseService;
        }
        #endregion

        public override void ExecuteNonInteractive()
        { }

        public override bool GetUserInput()
        {
            Process.Start( OnlineHelpUtils.GetOnlineHelpBaseUrl( _licenseService.Installations.LicenseVersion, OnlineHelpProductId.None ) );

            return true;
        }
    }
}
