/*
 * Registers the "CreateLevelFrame" command with a lambda that calls CreateLevelFrame on df and
 * reads nothing from args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("CreateLevelFrame")]
    public class CreateLevelFrameCommand : DrawingFunctionCommand
    {
        public CreateLevelFrameCommand(DocumentContext context)
            : base(context, (df, args) => df.CreateLevelFrame())
        {
        }
    }
}
