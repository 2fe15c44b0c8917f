/*
 * Defines the command registered as "Help". CanExecute and GetUserInput both return true without
 * checking a parameter.
 */
namespace Talrovel.Studio.Engine.Commands
{
    #region Using Directives

    using System.Windows;
    using Talrovel.Studio.Engine.CommandModel;
    using Talrovel.Studio.Engine.Infos;

    #endregion

    [CommandRegistration("Help")]
    public class ShowHelpCommand : StudioCommand
    {
        #region Methods: Public

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Returns true without asking the user anything.
        /// </summary>
        public override bool GetUserInput()
        {
            return true;
        }

        public override void ExecuteNonInteractive()
        {
        }

        #endregion Methods: Public
    }
}
