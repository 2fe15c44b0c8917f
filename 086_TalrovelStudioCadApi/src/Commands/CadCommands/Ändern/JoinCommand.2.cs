/*
 * Registers JoinCommand under "_join". Both its user-input and execution overrides have empty
 * bodies.
 */
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Ändern
{
   [CommandRegistration("_join")]
   public class JoinCommand : CadApiCommand
   {
      public override void ExecuteNonInteractive()
      {
      }

      public override void GetUserInput(ref bool Cancel)
      {
      }
   }
}
