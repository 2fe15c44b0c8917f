/*
 * Registers the class under "SmartMoveZ" rather than its own name; its lambda calls SmartMoveZ on
 * df and ignores args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("SmartMoveZ")]
    public class StudioSmartMoveZCommand : DrawingFunctionCommand
    {
        public StudioSmartMoveZCommand(DocumentContext context)
            : base(context, (df, args) => df.SmartMoveZ())
        {
        }
    }
}
