/*
 * Registers the "CreateSmartBlock" command; its lambda calls CreateSmartBlock on df and passes
 * along nothing from args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("CreateSmartBlock")]
    public class CreateSmartBlockCommand : DrawingFunctionCommand
    {
        public CreateSmartBlockCommand(DocumentContext context)
            : base(context, (df, args) => df.CreateSmartBlock())
        {
        }
    }
}
