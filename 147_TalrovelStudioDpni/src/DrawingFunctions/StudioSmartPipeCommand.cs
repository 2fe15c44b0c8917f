/*
 * Registers "SmartPipe" and passes two optional values to SmartPipe on df, each of them null when
 * args is too short to hold it.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Core.Pipework.Drawing.Ui.Converters;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;
using Teigha.Geometry;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("SmartPipe")]
    public class StudioSmartPipeCommand : DrawingFunctionCommand
    {
        /// <summary>
        /// Length one yields (null, null), length two (args[1], null), and three or more adds
        /// Converter.Point3dFromString(args[2]); null is cast to Point3d? so the conditional gets a
        /// nullable type.
        /// </summary>
        public StudioSmartPipeCommand(DocumentContext context)
            : base(context, (df, args) => df.SmartPipe(args.Length < 2 ? null : args[1],
                                                       args.Length < 3 ? (Point3d?)null : Converter.Point3dFromString(args[2])))
        {
        }
    }
}
