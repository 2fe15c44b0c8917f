/*
 * Registers a hidden command named "CadObjectsLeaked" whose constructor takes a message logger
 * service. Its non-interactive execution step has an empty body.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Services.MessageLogger;

namespace Talrovel.Studio.CadApi.Commands.Hidden
{
   [CommandRegistration("CadObjectsLeaked", Hidden = true)]
   class CadObjectsLeakedCommand : CadApiCommand
   {
      public CadObjectsLeakedCommand(IMessageLoggerService messageLogger)
      {
      }

      public override void ExecuteNonInteractive()
      {
      }
   }
}
