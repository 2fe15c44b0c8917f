/*
 * Removes the rotation of the current user coordinate system while keeping its origin.
 */
using Talrovel.Core.CadApi;
using Teigha.Geometry;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;

public class RotateUserCoordinateSystemToZeroFunction : DrawingFunction
{
    public RotateUserCoordinateSystemToZeroFunction(ICadEditor cadEditor) : base(cadEditor)
    {
    }

    /// <inheritdoc />
    public override DrawingFunctionReturnValue ExecuteInternal()
    {
        var ucsMatrix = CadEditor.GetUcs();
        var origin = ucsMatrix.Translation;

        // Achtung Point3D & Vector3d sind beide structs
        var cs1 = new CoordinateSystem3d(new Point3d(origin.X, origin.Y, origin.Z), Vector3d.XAxis, Vector3d.YAxis);
        var cs2 = new CoordinateSystem3d(Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis);
        // Aligning the world axes at the world origin to the world axes at the UCS origin gives a
        // pure translation. For example, a UCS at (10, 5, 0) rotated by 30 degrees becomes one at
        // (10, 5, 0) with axes parallel to world X and Y.
        var m = Matrix3d.AlignCoordinateSystem(cs2.Origin, cs2.Xaxis, cs2.Yaxis, cs2.Zaxis, cs1.Origin, cs1.Xaxis, cs1.Yaxis, cs1.Zaxis);

        CadEditor.SetUcs(m);
        return DrawingFunctionReturnValue.Success;
    }
}
