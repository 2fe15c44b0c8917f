namespace Talrovel.Studio.Engine.Commands
{
    using Talrovel.Studio.Engine.CommandModel;
    using Talrovel.Studio.Engine.DI;
    using Talrovel.Studio.Engine.Macro;
    using Talrovel.Studio.Services;
    using Talrovel.Studio.CommandModel;

    [CommandRegistration("RecordMacro")]
    public class RecordMacroCommand : StudioCommand
    {
        #region Properties: Public

        public string Parameter
        {
            get { return base.Parameter; }
            set { base.Parameter = value; }
        }

        #endregion

        #region Methods: Constructors

        public RecordMacroCommand(IProjectServices projectServices)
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
            // single mode command
            ExecuteNonInteractive();
            cancel = true;
        }

        #endregion Methods: OnExecute

        #region Methods: Non-Public

        public override string ToCommandString()
        {
            return ToDisplayString();
        }

        #endregion Methods: Non-Public
    }
}
