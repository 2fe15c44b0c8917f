/*
 * Enables a command only while the active project's active document is a KtsDocument whose state
 * controller, resolved from that document's own container, has a SelectedBerechnungsErgebnis.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.KTS.DokumentHandling;
using Talrovel.Studio.Services;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.KTS.Commands.CommandAdapter
{
    public class IsKtsBaugruppeSelected : Engine.CommandModel.Adapter.CommandAdapter
    {
        private readonly IProjectServices _projectServices;

        public IsKtsBaugruppeSelected(string commandString)
            : base(commandString)
        {
            _projectServices = ServiceLocator.Resolve<IProjectServices>();
        }

        public override bool CanExecute(object parameter)
        {
            // With no active project there is no document to inspect, so the command stays
            // disabled.
            if (_projectServices.ActiveProject == null)
                return false;

            // If the active document is not a KtsDocument, the null-conditional chain yields null,
            // null != null is false, and the command is disabled; the controller is resolved again
            // on every call.
            return (_projectServices.ActiveProject.ActiveDocument as KtsDocument)?.UnityContainer.Resolve< Talrovel.KTS.UI.Contracts.IKtsDocumentStateController>().SelectedBerechnungsErgebnis != null;
        }
    }
}
