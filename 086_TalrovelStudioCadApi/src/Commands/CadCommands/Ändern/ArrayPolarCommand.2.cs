/*
 * Registers ArrayPolarCommand under the name "_ArrayPolar". Its input and non-interactive
 * execution overrides have empty bodies.
 */
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Ändern
{
   [CommandRegistration("_ArrayPolar")]
   // ReSharper disable once InconsistentNaming
   public class ArrayPolarCommand : CadApiCommand
   {
      public override void ExecuteNonInteractive()
      {
      }

      public override void GetUserInput(ref bool Cancel)
      {
      }
   }
}
