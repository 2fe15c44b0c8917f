/*
 * Picks one object, or takes the current selection, and selects every object of the same kind in
 * the drawing; a cancelled pick aborts the command.
 */
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Heizlast.Commands.Gebäude
{
    [CommandRegistration("HighlightSameHeizlastObjects", CommandAdapterType = typeof(IsHeizlastRunningAsGrundrissCommandAdapter))]
    public class MarkiereGleichartigeHeizlastObjekteBaseObjekteCommand : MarkiereGleichartigeHeizlastObjekteBaseCommand
    {
        public override bool GetUserInput()
        {
            SelectedHandle = TryPickHandle("Bitte ein Objekt markieren:");
            return SelectedHandle != null;
        }
    }
}
