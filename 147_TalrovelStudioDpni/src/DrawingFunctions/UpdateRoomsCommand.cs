/*
 * Registers "UpdateRooms" with Hidden set to true; the lambda always calls UpdateRooms with a
 * literal null and ignores args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("UpdateRooms", Hidden = true)]
    public class UpdateRoomsCommand : DrawingFunctionCommand
    {
        public UpdateRoomsCommand(DocumentContext context)
            : base(context, (df, args) => df.UpdateRooms(null))
        {
        }
    }
}
