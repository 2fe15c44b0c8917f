/*
 * Bevel variant that joins two picked pipes without a bevel distance: the constructor sets the
 * prompts and turns Anfasen off, so the inherited ExecuteIntern passes 0 to the bevel service.
 * GetUserInput fills Rohr1, Rohr2 and both click points through two nearest-entity picks, accepts
 * only lines on the active trade's pipe layers, and briefly marks each click with a small red
 * circle.
 */
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Teigha.Geometry;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public class BevelAngleFunction : BevelFunction
    {
        public BevelAngleFunction(ICadEditor cadEditor, GewerkId activeGewerkId) : base(cadEditor, activeGewerkId)
        {
            FirstSelectionPromptText = "Erstes Rohr auswählen";
            SecondSelectionPromptText = "Anzubindendes Rohr?";
            Anfasen = false;
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            // A rejected or cancelled selection is reported as Error rather than Cancel.
            if (!GetUserInput())
            {
                return DrawingFunctionReturnValue.Error;
            }

            return ExecuteIntern();
        }

        public bool GetUserInput()
        {
            // The pipe layers are collected once as CAD layer ids of the active trade and used to
            // check both picks.
            var pipeLayers = GewerkLayerManager.Instance.GetLayers(ActiveGewerkId)
                                          .Where(layer => layer.IsPipeLayer).Select(layer => layer.CadLayerID).ToArray();

            var startPoint1 = CadEditor.UserActions.StartNearestPointEntitySelection(
                FirstSelectionPromptText,
                out var handle1);
            if (startPoint1 == null || string.IsNullOrEmpty(handle1))
            {
                return false;
            }

            ClickPointRohr1 = startPoint1.Value;

            var cadObject1 = Drawing.CadObjects.TryGetCadObject(new CadHandle(handle1));

            Rohr1 = cadObject1 as CadLine;
            if (Rohr1 == null)
            {
                return false;
            }

            // This check comes before the first marker is drawn, so returning here leaves nothing
            // to erase.
            if (!pipeLayers.Contains(Rohr1.LayerID))
            {
                return false;
            }

            var point1 = new CadCircle(startPoint1.Value, 0.05)
            {
                Format = new CadFormat(CadApi.CadFormat.CadColors.Red, null, null)
            };
            Drawing.CadObjects.Add(point1, true);

            var startPoint2 = CadEditor.UserActions.StartNearestPointEntitySelection(
                SecondSelectionPromptText,
                out var handle2);
            // Every failure after the first marker exists erases it before returning, so no red
            // circle stays in the drawing.
            if (startPoint2 == null || string.IsNullOrEmpty(handle2))
            {
                Drawing.CadObjects.Erase(point1);
                return false;
            }

            ClickPointRohr2 = startPoint2.Value;

            var cadObject2 = Drawing.CadObjects.TryGetCadObject(new CadHandle(handle2));

            Rohr2 = cadObject2 as CadLine;
            if (Rohr2 == null)
            {
                Drawing.CadObjects.Erase(point1);
                return false;
            }

            var point2 = new CadCircle(startPoint2.Value, 0.05)
            {
                Format = new CadFormat(CadApi.CadFormat.CadColors.Red, null, null)
            };
            Drawing.CadObjects.Add(point2, true);

            // The second pick is judged before both markers are erased, so they are removed
            // whether or not that pipe qualifies.
            var isValidSelection = pipeLayers.Contains(Rohr2.LayerID);

            Drawing.CadObjects.Erase(point1);
            Drawing.CadObjects.Erase(point2);

            return isValidSelection;
        }
    }
}
