namespace Talrovel.Studio.Engine.Commands
{
    #region Using Directives


    using Talrovel.Common.UiServices.StandardDialogs;
    using Talrovel.Studio.Engine.CommandModel;
    using Talrovel.Studio.Engine.DI;
    using Talrovel.Studio.Engine.DocumentModel;
    using Talrovel.Studio.Engine.Logging;
    using Talrovel.Studio.Engine.ViewModels.StandardDialogs;
    using Talrovel.Studio.Services;

    #endregion

    [CommandRegistration("RunMakro")]
    public class RunMacroCommand : StudioCommand
    {
        #region Properties: Public

        public string MacroFileName
        {
            get { return Parameter; }
            set { Parameter = value; }
        }

        #endregion Properties: Public

        #region Methods: Constructors

        public RunMacroCommand(IProjectServices projectServices, IComboBoxSelection comboBoxSelection)
        {
        }

        #endregion Methods: Constructors
        #region Methods: OnExecute

        public override bool CanExecute(object parameter)
        {
            return true;
        }
        
        public override void GetUserInput(ref bool cancel)
        {
 
        }

        public override void ExecuteNonInteractive()
        {
  
        }

        #endregion Methods: OnExecute

        #region Methods: Non-Public

        /// <summary>
        /// Get the name of the macro to be executed. 
        /// </summary>
        public string GetMacroFileName()
        {
            return null;
        }

        #endregion Methods: Non-Public
    }
}
