/*
 * Registers "LabelRooms" with Hidden set to true, using a lambda that calls LabelRooms on df and
 * ignores args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("LabelRooms", Hidden = true)]
    public class LabelRoomsCommand : DrawingFunctionCommand
    {
        public LabelRoomsCommand(DocumentContext context)
            : base(context, (df, args) => df.LabelRooms())
        {
        }
    }
}
