/*
 * Registers the "SwitchPipeLayer" command with a lambda that calls SwitchPipeLayer on df and reads
 * nothing from args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("SwitchPipeLayer")]
    public class SwitchPipeLayerCommand : DrawingFunctionCommand
    {
        public SwitchPipeLayerCommand(DocumentContext context)
            : base(context, (df, args) => df.SwitchPipeLayer())
        {
        }
    }
}
