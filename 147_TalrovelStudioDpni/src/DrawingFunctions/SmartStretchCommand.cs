/*
 * Registers the "SmartStretch" command; the base gets a lambda that calls SmartStretch on df
 * without reading args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("SmartStretch")]
    public class SmartStretchCommand : DrawingFunctionCommand
    {
        public SmartStretchCommand(DocumentContext context)
            : base(context, (df, args) => df.SmartStretch())
        {
        }
    }
}
