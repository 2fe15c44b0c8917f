/*
 * Updates a CAD document's drawing in two steps: PipeExchangeService first works directly on the
 * drawing, and then the ReplaceAllBlocks command is resolved from the command interpreter and run
 * without user interaction.
 */
using Talrovel.Core.CadApi;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Hydraulic.Cad.Services.RohrnetzOptimierung.Rules;
using Talrovel.Studio.Hydraulic.Cad.Commands.Hidden;
using Talrovel.Studio.CadApi.DocumentHandling;

namespace Talrovel.Studio.Hydraulic.Cad.Services
{
    internal class DrawingUpdateTo70Service
    {
        private readonly ICommandInterpreter _commandInterpreter;
        private readonly IDrawing _drawing;

        public DrawingUpdateTo70Service(ICadDocument cadDocument, ICommandInterpreter commandInterpreter)
        {
            _commandInterpreter = commandInterpreter;
            // Drawing is read once here, and Execute works on this captured instance.
            _drawing = cadDocument.Drawing;
        }

        public void Execute()
        {
            //Exchange pipes
            var pipeExchangeService = new PipeExchangeService();
            pipeExchangeService.Execute(_drawing);

            //Exchange Symbols

            _commandInterpreter.ResolveCommand<ReplaceAllBlocks>().ExecuteNonInteractive();
        }
    }
}
