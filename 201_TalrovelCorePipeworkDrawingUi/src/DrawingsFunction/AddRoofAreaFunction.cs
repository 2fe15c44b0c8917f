/*
 * Lets the user draw a polyline while RoofAreaEntity.DachflächenLayer is the active layer for the
 * using scope, wraps it in a RoofAreaSymbol and adds it to the drawing; an abandoned polyline
 * returns Cancel.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.EntityModel.Pipework.Entities;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public class AddRoofAreaFunction : DrawingFunction
    {
        public AddRoofAreaFunction(ICadEditor cadEditor) : base(cadEditor)
        {
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            using (new ActiveLayerChangedSection(Drawing, RoofAreaEntity.DachflächenLayer))
            {
                var cadPolyLine = CadEditor.UserActions.StartPolyLineCreation("Erster Punkt:", "Nächster Punkt:");

                if (cadPolyLine == null)
                    return DrawingFunctionReturnValue.Cancel;

                var functionalArea = new RoofAreaSymbol(cadPolyLine);
                // Defaults go onto the data entity before the symbol is added.
                functionalArea.DataEntity.SetDefaults();
                functionalArea.AddToDrawing(Drawing);
            }

            return DrawingFunctionReturnValue.Success;
        }
    }
}
