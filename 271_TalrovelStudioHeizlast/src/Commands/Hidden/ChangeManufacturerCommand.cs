/*
 * Enables a manufacturer change only when the manufacturer-selection collection holds more than
 * one entry. The command gets that collection through its constructor, while the adapter resolves
 * it from GewerkServiceLocator on every CanExecute check. When the command runs, GetUserInput
 * hands the change to the toolbar view model on the UI thread and always reports success, so the
 * non-interactive step has nothing left to do.
 */
using System.Linq;
using System.Windows.Threading;
using Talrovel.Common;
using Talrovel.Core.Manufacturer.HerstellerAuswahl;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Hydraulic.Shared.Gewerke;

namespace Talrovel.Studio.Heizlast.Commands.Hidden {

    [CommandRegistration("ChangeManufacturer", new System.Type[] { }, Hidden = false, CommandAdapterType = typeof(ChangeManufacturerCommandAdapter))]
    internal class ChangeManufacturerCommand : HaustechnikCommand {
        private readonly IHerstellerAuswahlDatenCollection _herstellerAuswahlDatenCollection;

        public ChangeManufacturerCommand(IHerstellerAuswahlDatenCollection herstellerAuswahlDatenCollection) {
            _herstellerAuswahlDatenCollection = herstellerAuswahlDatenCollection;
            IsExecutedAsync = false;
        }

        public override bool GetUserInput() {
            // The toolbar view model is UI state, so the call is marshalled through the dispatcher
            // instead of running on the command's thread.
            Dispatcher.CurrentDispatcher.ExecuteInUiThread(() => { HaustechnikToolbarViewModel.ChangeManufacturer(); });
            return true;
        }

        public override void ExecuteNonInteractive() {
        }

        public override bool CanExecute(object parameter) {
            // With zero or one entry there is nothing to switch to, so the command stays disabled.
            return _herstellerAuswahlDatenCollection.Count() > 1;
        }
    }

    internal class ChangeManufacturerCommandAdapter : CommandAdapter {

        public ChangeManufacturerCommandAdapter(string commandString) : base(commandString) {
        }

        public override bool CanExecute(object parameter)
        {
            return GewerkServiceLocator.Resolve<IHerstellerAuswahlDatenCollection>().Count() > 1;
        }
    }
}
