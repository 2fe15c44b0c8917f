/*
 * Registers the "ConnectPipes" command with a lambda that calls ConnectPipes on df and takes no
 * value from args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("ConnectPipes")]
    public class ConnectPipesCommand : DrawingFunctionCommand
    {
        public ConnectPipesCommand(DocumentContext context)
            : base(context, (df, args) => df.ConnectPipes())
        {
        }
    }
}
