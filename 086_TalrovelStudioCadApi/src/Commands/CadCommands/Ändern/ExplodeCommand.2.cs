/*
 * Registers ExplodeCommand under "_Explode". Both its user-input and non-interactive execution
 * overrides have empty bodies.
 */
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Ändern
{
   [CommandRegistration("_Explode")]
   public class ExplodeCommand : CadApiCommand
   {
      public override void ExecuteNonInteractive()
      {
      }

      public override void GetUserInput(ref bool Cancel)
      {
      }
   }
}
