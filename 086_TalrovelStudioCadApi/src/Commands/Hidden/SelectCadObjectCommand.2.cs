/*
 * Registers a hidden "SelectCadObject" command whose constructor accepts an input box service.
 * Both its user-input and execution steps have empty bodies.
 */
using Talrovel.Services.UserInterface.StandardDialogs;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.Hidden
{
   [CommandRegistration("SelectCadObject", Hidden = true)]
   class SelectCadObjectCommand : CadApiCommand
   {
      public SelectCadObjectCommand(IInputBox inputBox)
      {
      }

      public override void ExecuteNonInteractive()
      {
      }

      public override void GetUserInput(ref bool Cancel)
      {
      }
   }
}
