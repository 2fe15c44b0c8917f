/*
 * Defines the command registered as "ShowApplicationInformation". Its constructor takes the about
 * box view model. CanExecute returns true for any parameter.
 */
namespace Talrovel.Studio.Engine.Commands
{
    #region Using Directives

    using Talrovel.Studio.Engine.CommandModel;
    using Talrovel.Studio.Engine.ViewModels;

    #endregion

    [CommandRegistration("ShowApplicationInformation")]
    public class ShowAboutBoxCommand : StudioCommand
    {
        public ShowAboutBoxCommand(AboutBoxViewModel viewModel)
        {
        }

        #region Methods: Public

        /// <summary>
        /// Returns true for every parameter, null included.
        /// </summary>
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
