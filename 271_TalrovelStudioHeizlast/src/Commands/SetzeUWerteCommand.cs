/*
 * Has the heating-load provider assign U-values; it is enabled only while the heating load runs as
 * a Grundriss drawing.
 */
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Heizlast.Commands
{
    [CommandRegistration("SetUValues", CommandAdapterType = typeof(IsHeizlastRunningAsGrundrissCommandAdapter))]
    public class SetzeUWerteCommand : HeizlastCommand
    {
        public override void ExecuteNonInteractive()
        {
            HeizlastGewerkViewModelAlt.HeizlastProvider.UWerteZuordnen();
        }
    }
}
