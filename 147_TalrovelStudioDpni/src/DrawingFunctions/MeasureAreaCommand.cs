/*
 * Registers the "MeasureArea" command with a lambda that calls MeasureArea on df and leaves args
 * unread.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("MeasureArea")]
    public class MeasureAreaCommand : DrawingFunctionCommand
    {
        public MeasureAreaCommand(DocumentContext context)
            : base(context, (df, args) => df.MeasureArea())
        {
        }
    }
}
