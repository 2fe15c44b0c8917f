/*
 * Registers "DrawPipe" with Hidden set to true; the lambda calls DrawPipe on df and does not read
 * args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("DrawPipe", Hidden = true)]
    public class DrawPipeCommand : DrawingFunctionCommand
    {
        public DrawPipeCommand(DocumentContext context)
            : base(context, (df, args) => df.DrawPipe())
        {
        }
    }
}
