/*
 * Makes a StudioCommand usable as a quick fix by holding it in the Command property. CanExecute
 * returns true for every parameter.
 */
namespace Talrovel.Studio.Engine.Services.MessageLogger
{
    using Talrovel.Studio.Engine.CommandModel;

    public class CommandToQuickFixAdapter : QuickFix
    {
        #region Properties: Public

        public StudioCommand Command { get; set; }

        #endregion Properties: Public

        #region Methods: Public


        public override bool CanExecute(object parameter)
        {
            return true;
        }

        #endregion Methods: Public
    }
}
