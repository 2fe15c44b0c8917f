/*
 * Registers "PickUpObject"; the lambda passes args[1] and bool.Parse(args[2]) to PickUpObject, so
 * args needs three entries and args[2] must read "true" or "false" in any letter case, or an
 * exception is thrown.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("PickUpObject")]
    public class PickUpObjectCommand : DrawingFunctionCommand
    {
        public PickUpObjectCommand(DocumentContext context)
            : base(context, (df, args) => df.PickUpObject(args[1], bool.Parse(args[2])))
        {
        }
    }
}
