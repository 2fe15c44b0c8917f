/*
 * Registers the "InsertImage" command with a lambda that calls InsertImage on df and ignores every
 * entry of args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("InsertImage")]
    public class InsertImageCommand : DrawingFunctionCommand
    {
        public InsertImageCommand(DocumentContext context)
            : base(context, (df, args) => df.InsertImage())
        {
        }
    }
}
