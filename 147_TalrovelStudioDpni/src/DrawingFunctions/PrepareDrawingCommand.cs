/*
 * Registers "PrepareDrawing" with Hidden set to true, using a lambda that calls PrepareDrawing on
 * df and reads no args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("PrepareDrawing", Hidden = true)]
    public class PrepareDrawingCommand : DrawingFunctionCommand
    {
        public PrepareDrawingCommand(DocumentContext context)
            : base(context, (df, args) => df.PrepareDrawing())
        {
        }
    }
}
