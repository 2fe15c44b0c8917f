/*
 * Registers the command name MoveLabelling for MoveLabelCommand. The delegate given to the
 * labeling base command calls MoveLabel and ignores the command arguments.
 */
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("MoveLabelling")]
    public class MoveLabelCommand : LabelingFunctionCommand
    {
        public MoveLabelCommand(DocumentContext context)
         : base(context, (ILabelingFunctions df, string[] args) => df.MoveLabel())
        {
        }
    }
}
