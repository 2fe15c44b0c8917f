/*
 * Registers Rotate3DCommand under "_Rotate3D". Both its user-input and execution overrides have
 * empty bodies.
 */
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Ändern
{
   [CommandRegistration("_Rotate3D")]
   public class Rotate3DCommand : CadApiCommand
   {
      public override void ExecuteNonInteractive()
      {
      }

      public override void GetUserInput(ref bool Cancel)
      {
      }
   }
}
