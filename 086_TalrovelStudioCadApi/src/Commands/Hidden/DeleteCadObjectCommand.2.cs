/*
 * Registers a hidden "DeleteCadObject" command that carries a Handle string property. Its
 * non-interactive execution step has an empty body.
 */
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.Hidden
{
   [CommandRegistration("DeleteCadObject", Hidden = true)]
   class DeleteCadObjectCommand : CadApiCommand
   {
      public string Handle { get; set; }

      public override void ExecuteNonInteractive()
      {
      }
   }
}
