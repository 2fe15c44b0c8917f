/*
 * Registers a hidden command named LabelDrawingWithoutInteraction. Its delegate, passed to the
 * labeling base command, calls LabelDrawingWithoutInteraction on the labeling functions and
 * ignores the string arguments it is given.
 */
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("LabelDrawingWithoutInteraction", Hidden = true)]
    public class LabelDrawingWithoutInteractionCommand : LabelingFunctionCommand
    {
        public LabelDrawingWithoutInteractionCommand(DocumentContext context)
         : base(context, (ILabelingFunctions df, string[] args) => df.LabelDrawingWithoutInteraction())
        {
        }
    }
}
