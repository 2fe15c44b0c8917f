/*
 * Defines the command registered as "ShowFAQ". CanExecute returns true whatever parameter it is
 * given, null included.
 */
namespace Talrovel.Studio.Engine.Commands
{
    #region Using Directives

    using System.Windows.Forms;

    using Talrovel.Studio.Engine.CommandModel;
    #endregion

    [CommandRegistration("ShowFAQ")]
    public class ShowFaqCommand : StudioCommand
    {
        #region Methods: Public

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override void ExecuteNonInteractive()
        {
        }

        #endregion Methods: Public
    }
}
