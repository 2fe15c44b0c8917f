/*
 * Registers the "ClearMarkers" command with a base-class lambda that calls ClearMarkers on df and
 * ignores every entry of args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("ClearMarkers")]
    public class ClearMarkersCommand : DrawingFunctionCommand
    {
        public ClearMarkersCommand(DocumentContext context)
            : base(context, (df, args) => df.ClearMarkers())
        {
        }
    }
}
