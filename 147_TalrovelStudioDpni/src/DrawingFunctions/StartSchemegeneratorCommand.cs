/*
 * Registers under "StartSchemaGenerator" and passes bool.Parse(args[1]) to StartSchemegenerator,
 * so args needs two entries and args[1] must be "true" or "false" in any letter case.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("StartSchemaGenerator")]
    public class StartSchemegeneratorCommand : DrawingFunctionCommand
    {
        public StartSchemegeneratorCommand(DocumentContext context)
            : base(context, (df, args) => df.StartSchemegenerator(bool.Parse(args[1])))
        {
        }
    }
}
