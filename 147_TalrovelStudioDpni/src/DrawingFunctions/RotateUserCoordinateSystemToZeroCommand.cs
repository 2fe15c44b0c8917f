/*
 * Registers the "RotateUserCoordinateSystemToZero" command with a lambda that calls the method of
 * the same name on df and takes no value from args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("RotateUserCoordinateSystemToZero")]
    public class RotateUserCoordinateSystemToZeroCommand : DrawingFunctionCommand
    {
        public RotateUserCoordinateSystemToZeroCommand(DocumentContext context)
            : base(context, (df, args) => df.RotateUserCoordinateSystemToZero())
        {
        }
    }
}
