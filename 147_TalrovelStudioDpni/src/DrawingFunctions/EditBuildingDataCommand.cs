/*
 * Registers the "EditBuildingData" command with a lambda that calls EditBuildingData on df and
 * takes nothing from args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("EditBuildingData")]
    public class EditBuildingDataCommand : DrawingFunctionCommand
    {
        public EditBuildingDataCommand(DocumentContext context)
            : base(context, (df, args) => df.EditBuildingData())
        {
        }
    }
}
