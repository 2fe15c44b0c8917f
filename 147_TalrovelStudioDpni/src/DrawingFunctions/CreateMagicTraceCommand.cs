/*
 * Registers the "CreateMagicTrace" command and hands the base a lambda that calls CreateMagicTrace
 * on df without looking at args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("CreateMagicTrace")]
    public class CreateMagicTraceCommand : DrawingFunctionCommand
    {
        public CreateMagicTraceCommand(DocumentContext context)
            : base(context, (df, args) => df.CreateMagicTrace())
        {
        }
    }
}
