/*
 * Registers the command under "OptimisePipeNetwork", a name that differs from both class and
 * method; the lambda calls OptimisePipework on df and ignores args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("OptimisePipeNetwork")]
    public class OptimisePipeworkCommand : DrawingFunctionCommand
    {
        public OptimisePipeworkCommand(DocumentContext context)
            : base(context, (df, args) => df.OptimisePipework())
        {
        }
    }
}
