/*
 * Command adapter whose CanExecute returns true for any parameter, so the command is never
 * disabled.
 */
using Talrovel.Studio.Engine.CommandModel.Adapter;

namespace Talrovel.Studio.KTS.Commands.CommandAdapter
{
    public class IsKtsBaugruppeSelected : CommandAdapter
    {
        public override bool CanExecute(object parameter)
        {
		    return true;
        }

    }
}
