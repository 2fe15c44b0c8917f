/*
 * Registers "SmartErase" with a lambda that always calls SmartErase with a literal null and
 * ignores whatever args holds.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("SmartErase")]
    public class SmartEraseCommand : DrawingFunctionCommand
    {
        public SmartEraseCommand(DocumentContext context)
            : base(context, (df, args) => df.SmartErase(null))
        {
        }
    }
}
