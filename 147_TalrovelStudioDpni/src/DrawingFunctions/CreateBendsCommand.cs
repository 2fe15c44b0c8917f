/*
 * Registers the "CreateBends" command; the base receives a lambda that calls CreateBends on df and
 * leaves args unread.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("CreateBends")]
    public class CreateBendsCommand : DrawingFunctionCommand
    {
        public CreateBendsCommand(DocumentContext context)
            : base(context, (df, args) => df.CreateBends())
        {
        }
    }
}
