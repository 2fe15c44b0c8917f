/*
 * Registers the "CreateTrace" command with a lambda that calls CreateTrace on df and ignores args,
 * whatever its length.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("CreateTrace")]
    public class CreateTraceCommand : DrawingFunctionCommand
    {
        public CreateTraceCommand(DocumentContext context)
            : base(context, (df, args) => df.CreateTrace())
        {
        }
    }
}
