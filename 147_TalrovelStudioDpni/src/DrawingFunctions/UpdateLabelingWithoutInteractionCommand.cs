/*
 * Registers a hidden command whose delegate calls UpdateLabelingWithoutInteraction on the labeling
 * functions its base supplies, ignoring any command arguments.
 */
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("UpdateLabelingWithoutInteraction", Hidden = true)]
    public class UpdateLabelingWithoutInteractionCommand
        : LabelingFunctionCommand
    {
        /// <summary>
        /// StudioLabelingFunctions.UpdateLabelingWithoutInteraction resolves and queues this
        /// command type.
        /// </summary>
        public UpdateLabelingWithoutInteractionCommand(DocumentContext context)
            : base(context, (labelingFunctions, args) => labelingFunctions.UpdateLabelingWithoutInteraction())
        { }
    }
}
