/*
 * Defines the command registered as "OpenLastProject". Its FileName property reads and writes the
 * Parameter inherited from StudioCommand. The constructor takes project services, a combo box
 * selection and a message box, so the dependency container must be able to supply all three when
 * it creates the command.
 */
namespace Talrovel.Studio.Engine.Commands.DocumentHandling
{
    #region Using Directives


    using Talrovel.Services.UserInterface.StandardDialogs;
    using Talrovel.Studio.Engine.CommandModel;
    using Talrovel.Studio.Engine.DI;
    using Talrovel.Studio.Engine.Logging;
    using Talrovel.Studio.Engine.ResolvedDialogs.MessageBox;
    using Talrovel.Studio.Services;

    #endregion

    [CommandRegistration("OpenLastProject")]
    public class OpenLastProjectCommand : StudioCommand
    {
        #region Properties: Public

        /// <summary>
        /// Works as an alias for Parameter: setting FileName changes Parameter, and the reverse is
        /// also true.
        /// </summary>
        public string FileName
        {
            get { return Parameter; }
            set { Parameter = value; }
        }

        #endregion Properties: Public

        #region Methods: Constructors

        public OpenLastProjectCommand(IProjectServices projectServices, IComboBoxSelection comboBoxSelection,
            IMessageBox messageBox)
        {
        }
        #endregion Methods: Constructors
        #region Methods: OnExecute

        #region Methods: OnExecute

        public override void ExecuteNonInteractive()
        {
 
        }

        #endregion

        public override void GetUserInput(ref bool cancel)
        {
  
        }

        #endregion Methods: OnExecute
    }
}
