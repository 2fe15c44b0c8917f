/*
 * Deletes the external heating-surface assignments in the current drawing through the
 * HeizflaechenProvider singleton, and runs only when that instance exists. No input is needed, so
 * GetUserInput always returns true.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Heizlast.Commands.Heizflaechen;
using Talrovel.Studio.Heizlast.Dhci;

namespace Talrovel.Studio.Heizlast.Commands.Hidden
{
    [CommandRegistration("DeleteExternalConsumerLinks", Hidden = true)]
    public class LöscheExterneZuordnungenCommand : HeizflaechenCommand
    {
        public override bool CanExecute(object parameter)
        {
            return HeizflaechenProvider.HasInstance();
        }

        public override bool GetUserInput()
        {
            return true;
        }

        public override void ExecuteNonInteractive()
        {
            HeizflaechenProvider.GetInstance().LöscheExterneZuordnungen(this.CadDocument.Drawing);
        }
    }
}
