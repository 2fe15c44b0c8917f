/*
 * Registers the command name LabelAllComponents for the class LabelDrawingCommand. Its delegate
 * for the labeling base command calls LabelDrawing and ignores the command arguments.
 */
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("LabelAllComponents")]
    public class LabelDrawingCommand : LabelingFunctionCommand
    {
        public LabelDrawingCommand(DocumentContext context)
         : base(context, (ILabelingFunctions df, string[] args) => df.LabelDrawing())
        {
        }
    }
}
