/*
 * Picks one object, then a crossing box, and selects only same-kind objects whose handles lie in
 * that box; a cancelled pick aborts the command.
 */
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Heizlast.Commands.Gebäude
{
    [CommandRegistration("HighlightSameHeizlastObjectsInArea", CommandAdapterType = typeof(IsHeizlastRunningAsGrundrissCommandAdapter))]
    public class MarkiereGleichartigeHeizlastObjekteBaseObjekteInBereichCommand : MarkiereGleichartigeHeizlastObjekteBaseCommand
    {
        public override bool GetUserInput()
        {
            SelectedHandle = TryPickHandle("Bitte ein Objekt markieren:");
            
            if (SelectedHandle == null) return false;

            HandlesInSelectedArea = CadDocument.UserActions.StartCrossingBoxSelection("Bereich erster Punkt:", "Bereich gegenüberliegender Punkt:");
            // An empty box returns false, so the command does not run.
            return HandlesInSelectedArea.Any();
        }
    }
}
