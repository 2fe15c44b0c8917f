/*
 * Registers a command that, when run non-interactively, reads the online learning-center URI from
 * an injected provider and hands it to Process.Start.
 */
using Talrovel.Common.Utilities;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.StartPage.ViewModels;

namespace Talrovel.Studio.StartPage.Commands
{
    /// <summary>
    /// Befehl "ShowLernCenter", der die Onlineseite des Lerncenters öffnet
    /// </summary>
    [CommandRegistrationAttribute("ShowLernCenter")]
    internal class ShowLernCenterCommand : StudioCommand
    {

        private readonly LernCenterViewModel.IUriProvider _uriProvider;

        public ShowLernCenterCommand(LernCenterViewModel.IUriProvider uriProvider)
        {
            this._uriProvider = uriProvider;
        }

        public override void ExecuteNonInteractive()
        {
            // OriginalString keeps the text exactly as given to the Uri constructor rather than
            // its canonicalized form.
            System.Diagnostics.Process.Start(_uriProvider.OnlineLernCenterLocation.OriginalString);
        }
    }
}
