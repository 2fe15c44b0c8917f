/*
 * Edits heating-load components. The user picks one object and a crossing box, and the base
 * command then processes them. If heating-load objects were found, the document's current
 * selection is handed to a resolved EditEntityCommand.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Resolver;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Studio.Heizlast.Commands.Gebäude
{
    [CommandRegistration("EditComponentHeizlast", CommandAdapterType = typeof(IsHeizlastRunningAsGrundrissCommandAdapter))]
    public class EditComponentHeizlastCommand : MarkiereGleichartigeHeizlastObjekteBaseCommand
    {
        public override bool GetUserInput()
        {
            var pickResult = TryPickHandle("Bitte ein Objekt markieren:");
            if (pickResult == null)
            {
                return false;
            }

            SelectedHandle = pickResult;
            HandlesInSelectedArea = CadDocument.UserActions.StartCrossingBoxSelection("Bereich erster Punkt:", "Bereich gegenüberliegender Punkt:");
            // Returns false when the crossing box contains no handles.
            return HandlesInSelectedArea.Any();
        }

        public override void ExecuteNonInteractive()
        {
            base.ExecuteNonInteractive();

            if (!this.SelectionHasHeizlastObjekte)
            {
                return;
            }

            var editEntityCommand = ServiceLocator.Resolve<EditEntityCommand>();
            // The entities come from the handles currently selected in the CAD document, not from
            // HandlesInSelectedArea.
            editEntityCommand.SelectedEntities = (List<CadEntity>)this.EntityRepository.GetEntities(this.CadDocument.GetSelectedHandles());
            editEntityCommand.ExecuteNonInteractive();
        }
    }
}
