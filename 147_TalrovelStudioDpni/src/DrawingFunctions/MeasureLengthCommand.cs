/*
 * Registers the "MeasureLength" command and hands the base a lambda that calls MeasureLength on df
 * without reading args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("MeasureLength")]
    public class MeasureLengthCommand : DrawingFunctionCommand
    {
        public MeasureLengthCommand(DocumentContext context)
            : base(context, (df, args) => df.MeasureLength())
        {
        }
    }
}
