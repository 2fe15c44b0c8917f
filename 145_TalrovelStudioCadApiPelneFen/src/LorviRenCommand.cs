/*
 * Exposes one static command, built once by the static constructor, for binding; its availability
 * check accepts every command string, null included, so it never disables a bound control.
 */
#region Using Directives

using System.Windows.Input;
using Talrovel.Util.Patterns.MVVM;

#endregion

namespace Talrovel.Studio.CadApi.PelneFen
{
    public static class LorviRenCommand
    {
        #region Constructors

        static LorviRenCommand()
        {
            ExecuteCommand = new DelegateCommand<string>(command =>{}, CanExecuteCadCommandCommand);

        }

        #endregion

        #region Properties

        public static ICommand ExecuteCommand { get; private set; }

        #endregion

        #region Private methods

        private static bool CanExecuteCadCommandCommand(string command)
        {
            return true;
        }
        
        #endregion
    }
}
