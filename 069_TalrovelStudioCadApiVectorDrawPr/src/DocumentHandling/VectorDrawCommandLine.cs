/*
 * Hands command-line text to the engine's command interpreter; text that resolves to no command is
 * retried behind HELP, and the result is queued.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Resolver;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling
{
	public class VectorDrawCommandLine : CadCommandLine
	{
		private readonly ICommandInterpreter _commandInterpreter;

		public VectorDrawCommandLine(CadDocument cadDocument) : base(cadDocument)
		{
			_commandInterpreter = ServiceLocator.Resolve<ICommandInterpreter>();
		}

		public override void ExecuteCommand(string cmdText)
		{
			// Example: unresolved text "FOO" is resolved again as "HELP FOO"; if that also returns
			// null, null goes to the queue.
			var cmd = _commandInterpreter.ResolveCommand(cmdText) ?? _commandInterpreter.ResolveCommand("HELP " + cmdText);

			_commandInterpreter.AddToCommandQueue(cmd);
		}
	}
}
