/*
 * Registers the "InsertSmartBlock" command; the base gets a lambda that calls InsertSmartBlock on
 * df and makes no use of args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("InsertSmartBlock")]
    public class InsertSmartBlockCommand : DrawingFunctionCommand
    {
        public InsertSmartBlockCommand(DocumentContext context)
            : base(context, (df, args) => df.InsertSmartBlock())
        {
        }
    }
}
