/*
 * Places a given number of roof drain components evenly along a line the user defines by picking
 * two points, then removes that helper line. Each drain is added by running AddComponentFunction
 * directly at a point computed on the line.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Teigha.Geometry;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;

public class PlaceRoofDrainsOnLineInteractiveFunction : DrawingFunction
{
    private readonly GewerkId _gewerk;
    private readonly LogicalLayer _layer;
    private readonly string _componentIdString;
    private readonly int _count;


    public PlaceRoofDrainsOnLineInteractiveFunction(ICadEditor cadEditor, GewerkId gewerk, LogicalLayer layer, string componentIdString, int count) : base(cadEditor)
    {
        _gewerk = gewerk;
        _layer = layer;
        _componentIdString = componentIdString;
        _count = count;
    }

    /// <inheritdoc />
    public override DrawingFunctionReturnValue ExecuteInternal()
    {
        // A null line means the user aborted the point selection, which ends the function with
        // Cancel.
        CadLine? linie = CadEditor.UserActions.StartTwoConnectedPointSelection("");
        if (linie is null)
        {
            return DrawingFunctionReturnValue.Cancel;
        }
        if (linie is not null)
        {
            (double, Vector3d, double) lenStepPerVector = linie switch
            {
                _ => (linie.LineSegment3d.Length, linie.LineSegment3d.AsVector().GetNormal(), linie.LineSegment3d.Length / _count),
            };

            // Starting at half a step puts each component in the middle of one of _count equal
            // sections. For a line of length 10 and _count 4 the step is 2.5 and the offsets are
            // 1.25, 3.75, 6.25 and 8.75.
            double offset = lenStepPerVector.Item3 * 0.5;
            for (int i = 0; i < _count; i++)
            {
                // Offsets are measured from the start point along the normalised line direction.
                Vector3d step = lenStepPerVector.Item2 * offset;
                Point3d cursor = linie.StartPoint + step;
                var addComponentFunction = new AddComponentFunction(CadEditor, _gewerk, _layer, _componentIdString, cursor, false);
                addComponentFunction.ExecuteInternal();
                offset += lenStepPerVector.Item3;
            }
        }
        // The picked line only guides placement and is erased after the components are added. This
        // also happens when _count is zero or negative and the loop adds nothing.
        Drawing.CadObjects.Erase(linie);
        CadEditor.Redraw();
        return DrawingFunctionReturnValue.Success;
    }
}
