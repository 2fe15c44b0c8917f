/*
 * Registers a hidden command that, when run, calls ResetLabelsWithoutInteraction on the labeling
 * functions its base class passes to the delegate; StudioLabelingFunctions resolves and queues it.
 */
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("ResetLabelsWithoutInteraction", Hidden = true)]
    public class ResetLabelsWithoutInteractionCommand
        : LabelingFunctionCommand
    {
        /// <summary>
        /// The delegate ignores the command arguments.
        /// </summary>
        public ResetLabelsWithoutInteractionCommand(DocumentContext context)
            : base(context, (labelingFunctions, args) => labelingFunctions.ResetLabelsWithoutInteraction())
        { }
    }
}
