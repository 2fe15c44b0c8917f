/*
 * Lets the user pick two corners of a frame and then rebuilds the legend inside that frame. Any
 * existing legend is deleted first and then created again from items made by LegendeItemsFactory.
 * This runs while document modifications are ignored and all layers are unlocked.
 */
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.EntityModel.Beschriftung.Legende.Legende;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;

namespace Talrovel.Core.Beschriftung.Panel.DrawingFunctions;

public class CreateLegendFunction : DrawingFunction
{
    public CreateLegendFunction(Core.CadApi.ICadEditor cadEditor) : base(cadEditor)
    {
    }

    public override DrawingFunctionReturnValue ExecuteInternal()
    {
        CadApi.GraphicPrimitives.BoundingBox frame = CadEditor.UserActions.StartFrameCreation("Untere linke Ecke (Legendenrahmen)?", "Rechte obere Ecke (Legendenrahmen)?");
        // A cancelled frame pick ends the run before anything in the drawing is changed.
        if (frame == null)
        {
            return DrawingFunctionReturnValue.Cancel;
        }
        using (new IgnoreCadDocumentModificationsSection(Drawing, false))
        {
            using (new AllLayersUnlockedSection(Drawing))
            {
                LegendenService legendenService = new LegendenService(Drawing);
                // Deleting before creating keeps at most one legend of this entity type in the
                // drawing.
                legendenService.LöscheLegendeWennExistiert<LegendeEntity>();

                LegendeItemsFactory legendeItemsFactory = new LegendeItemsFactory();

                legendenService.ErzeugeLegende<LegendeEntity>(null, legendeItemsFactory.CreateLegendeItems(Drawing), frame, null, 1.0);
                CadEditor.Redraw();
            }
        }

        // Raised after both sections have closed, so the change is reported once the layers and
        // modification tracking are back to normal.
        Drawing.OnDrawingChanged();

        return DrawingFunctionReturnValue.Success;
    }
}
