/*
 * Registers a hidden "ZoomCadObject" command that carries a Handle string property. Its execution
 * step has an empty body.
 */
using Talrovel.Studio.Engine.CommandModel;
using Exception = System.Exception;

namespace Talrovel.Studio.CadApi.Commands.Hidden
{
   [CommandRegistration("ZoomCadObject", Hidden = true)]
   class ZoomCadObjectCommand : CadApiCommand
   {
      public string Handle { get; set; }

      public override void ExecuteNonInteractive()
      {
      }
   }
}
