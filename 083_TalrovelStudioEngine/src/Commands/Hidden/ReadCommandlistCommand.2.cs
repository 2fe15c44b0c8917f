/*
 * Registers a hidden command named "ReadCommandlist". Its Filename property reads and writes the
 * Parameter inherited from StudioCommand.
 */
namespace Talrovel.Studio.Engine.Commands.Hidden
{
    #region Using Directives


    using Talrovel.Studio.Engine.CommandModel;
    using Talrovel.Studio.Engine.ExceptionHandling;
    using Talrovel.Studio.Engine.Services.MessageLogger;

    #endregion

    [CommandRegistration("ReadCommandlist", Hidden = true)]
    class ReadCommandlistCommand : StudioCommand
    {
        #region Properties: Public

        /// <summary>
        /// Has no storage of its own: getting or setting Filename goes straight to Parameter, so
        /// either one shows the value set through the other.
        /// </summary>
        public string Filename
        {
            get { return Parameter; }
            set { Parameter = value; }
        }

        #endregion Properties: Public

        #region Methods: OnExecute

        public override void ExecuteNonInteractive()
        {
        }

        public override void GetUserInput(ref bool cancel)
        {
        }

        #endregion Methods: OnExecute
    }
}
