/*
 * Lets the user draw a polyline while OpenAreaEntity.FreiflächenLayer is the active layer for the
 * using scope, wraps it in an OpenAreaSymbol and adds it to the drawing; an abandoned polyline
 * returns Cancel.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.EntityModel.Pipework.Entities;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public class AddOpenAreaFunction : DrawingFunction
    {
        public AddOpenAreaFunction(ICadEditor cadEditor) : base(cadEditor)
        {
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {

            using (new ActiveLayerChangedSection(Drawing, OpenAreaEntity.FreiflächenLayer))
            {
                var cadPolyLine = CadEditor.UserActions.StartPolyLineCreation("Erster Punkt:", "Nächster Punkt:");

                if (cadPolyLine == null)
                    return DrawingFunctionReturnValue.Cancel;

                var functionalArea = new OpenAreaSymbol(cadPolyLine);
                // Defaults go onto the data entity before the symbol is added.
                functionalArea.DataEntity.SetDefaults();
                functionalArea.AddToDrawing(Drawing);
            }

            return DrawingFunctionReturnValue.Success;
        }
    }
}
