/*
 * Registers a command named "ProblemReport" with Hidden set to true on its registration attribute,
 * alongside the other hidden commands.
 */
namespace Talrovel.Studio.Engine.Commands.Hidden
{
    #region Using Directives

    using Talrovel.Studio.Engine.CommandModel;

    #endregion

    [CommandRegistration("ProblemReport", Hidden = true)]
    class CreateProblemReportCommand : StudioCommand
    {
        #region Methods: Public


        public override void ExecuteNonInteractive()
        {
        }

        #endregion Methods: Public
    }
}
