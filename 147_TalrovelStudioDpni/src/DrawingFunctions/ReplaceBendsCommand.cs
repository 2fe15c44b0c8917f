/*
 * Registers the "ReplaceBends" command with a lambda that calls ReplaceBends on df and ignores
 * every entry of args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("ReplaceBends")]
    public class ReplaceBendsCommand : DrawingFunctionCommand
    {
        public ReplaceBendsCommand(DocumentContext context)
            : base(context, (df, args) => df.ReplaceBends())
        {
        }
    }
}
