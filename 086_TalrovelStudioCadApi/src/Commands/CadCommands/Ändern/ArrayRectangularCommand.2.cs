/*
 * Registers ArrayRectangularCommand under the name "_ArrayRectangular". Its input and
 * non-interactive execution overrides have empty bodies.
 */
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Ändern
{
   [CommandRegistration("_ArrayRectangular")]
   // ReSharper disable once InconsistentNaming
   public class ArrayRectangularCommand : CadApiCommand
   {
      public override void ExecuteNonInteractive()
      {
      }

      public override void GetUserInput(ref bool Cancel)
      {
      }
   }
}
