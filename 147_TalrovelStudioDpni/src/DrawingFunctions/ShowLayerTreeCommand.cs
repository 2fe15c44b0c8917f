/*
 * Registers "ShowLayerTree" with a base-class lambda that calls ShowLayerTree on df and leaves
 * every args entry unread.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("ShowLayerTree")]
    public class ShowLayerTreeCommand : DrawingFunctionCommand
    {
        public ShowLayerTreeCommand(DocumentContext context)
            : base(context, (df, args) => df.ShowLayerTree())
        {
        }
    }
}
