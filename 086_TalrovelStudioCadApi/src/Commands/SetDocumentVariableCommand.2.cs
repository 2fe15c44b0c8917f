/*
 * Registers a hidden "SetDocumentVariable" command with two string properties, VariablenName and
 * VariablenWert. Its input and execution steps have empty bodies.
 */
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands
{
   [CommandRegistration("SetDocumentVariable", Hidden = true)]
   class SetDocumentVariableCommand : CadApiCommand
   {
      public string VariablenName { get; set; }

      public string VariablenWert { get; set; }

      public override void GetUserInput(ref bool Cancel)
      {
      }

      public override void ExecuteNonInteractive()
      {
      }
   }
}
