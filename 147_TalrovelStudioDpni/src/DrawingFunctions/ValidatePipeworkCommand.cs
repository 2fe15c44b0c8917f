/*
 * Registers the class under "ValidateDrawing", not its own name, with a lambda that calls
 * ValidatePipework on df and ignores args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("ValidateDrawing")]
    public class ValidatePipeworkCommand : DrawingFunctionCommand
    {
        public ValidatePipeworkCommand(DocumentContext context)
            : base(context, (df, args) => df.ValidatePipework())
        {
        }
    }
}
