/*
 * Registers the UpdateLabelling command, whose delegate calls UpdateLabeling on the labeling
 * functions its base supplies; StudioLabelingFunctions.UpdateLabeling resolves and queues it.
 */
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("UpdateLabelling")]
    public class UpdateLabelingCommand
        : LabelingFunctionCommand
    {
        public UpdateLabelingCommand(DocumentContext context)
            : base(context, (labelingFunctions, args) => labelingFunctions.UpdateLabeling())
        { }
    }
}
