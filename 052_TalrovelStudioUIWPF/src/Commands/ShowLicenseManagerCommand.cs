using Talrovel.Licensing.Dialogs;
using Talrovel.Studio.Engine.CommandModel;


namespace Talrovel.Studio.UI.WPF.Commands
{
    /// <summary>
    /// Kommando um den LicenseManager zu starten.
    /// </summary>
    [CommandRegistration( "ShowLicenseManager" )]
    class ShowLicenseManagerCommand : StudioCommand
    {
        #region ausführbare Methoden
        /// <summary>
        /// Dieses Kommando wird immer ausgeführt.
        /// </summary>
        public override void ExecuteNonInteractive()
        {
            // Passing null starts the license manager without any preset.
            LicenseManager.Execute( null );
        }
        #endregion
    }
}
