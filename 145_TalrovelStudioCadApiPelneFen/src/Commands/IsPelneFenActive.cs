/*
 * Command adapter named by the CommandRegistration attributes of the PelneFen commands, which
 * reports a command as executable exactly while LorviRenContext holds a view model.
 */
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.PelneFen.ViewModels;

namespace Talrovel.Studio.CadApi.PelneFen.Commands
{
    public class IsPelneFenActive : CommandAdapter
    {
        public IsPelneFenActive(string commandString)
            : base(commandString)
        {
        }

        public override bool CanExecute(object parameter)
        {
            return LorviRenContext.Instance.ViewModel != null;
        }
    }
}
