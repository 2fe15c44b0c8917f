/*
 * Registers the "CreateReferencePoint" command with a base-class lambda that calls
 * CreateReferencePoint on df and leaves every args entry unread.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("CreateReferencePoint")]
    public class CreateReferencePointCommand : DrawingFunctionCommand
    {
        public CreateReferencePointCommand(DocumentContext context)
            : base(context, (df, args) => df.CreateReferencePoint())
        {
        }
    }
}
