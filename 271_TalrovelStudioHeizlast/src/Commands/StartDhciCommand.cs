/*
 * Opens the heat-load calculation. If DocumentGuid is set and the active project opens that
 * document as an IHeizlastDocument, nothing more happens. Otherwise DHCI is started for the
 * toolbar's project, using the assigned HeizlastGewerk or the one taken from the toolbar view
 * model. This is skipped when DHCI is already running.
 */
using System;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Heizlast.ExtensionMethods;
using Talrovel.Studio.Services;

namespace Talrovel.Studio.Heizlast.Commands
{
    /// <summary>
    /// Startet den Dialog für die Eingabe der Heizlast
    /// </summary>
    [CommandRegistration("ShowHeatLoadCalculation", CommandAdapterType = typeof(IsNotHeizlastRunningAsGrundrissCommandAdapter))]
    public class StartDhciCommand : HaustechnikCommand
    {
        private readonly IProjectServices _ProjectServices;

        public StartDhciCommand(IProjectServices projectServices)
        {
            _ProjectServices = projectServices;
            IsAutoRepeatCommand = false;
            IsExecutedAsync = false;
        }

        public Guid? DocumentGuid { get; set; }

        /// <summary>
        /// Optional. When it is null, the gewerk is fetched from HaustechnikToolbarViewModel.
        /// </summary>
        public ViewModels.HeizlastGewerkViewModelAlt HeizlastGewerk { get; set; }

        public override void ExecuteNonInteractive()
        {
            // The open call is made whenever a GUID is set. If its result is not an
            // IHeizlastDocument, execution falls through to starting DHCI.
            if (DocumentGuid.HasValue && (_ProjectServices.ActiveProject.OpenHeizflaechenDocumentByGuid(DocumentGuid.Value) is Contracts.IHeizlastDocument))
            {
                return;
            }

            ViewModels.HeizlastGewerkViewModelAlt hhGewerk = HeizlastGewerk ?? HaustechnikToolbarViewModel.GetGewerk<ViewModels.HeizlastGewerkViewModelAlt>();
            // IsHHRunning prevents DHCI from being started a second time.
            if (hhGewerk.IsHHRunning == false)
            {
                hhGewerk.StartDhci(hhGewerk.HaustechnikToolbarViewModel.Project);
            }
        }
    }
}
