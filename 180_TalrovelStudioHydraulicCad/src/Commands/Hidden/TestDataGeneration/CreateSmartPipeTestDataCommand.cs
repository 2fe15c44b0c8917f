/*
 * Shared base for the two smart-pipe generators. It holds their labelling settings and the helpers
 * that render Teigha geometry as C# constructor expressions. Coordinates are rounded to
 * RoundingDecimals and formatted through NfInfo, so generated input and output data use the same
 * precision.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden.TestDataGeneration;

public abstract class CreateSmartPipeTestDataCommand : CreateTestDataBaseCommand {
    protected override bool ShowComponentLabel => true;
    protected override bool ShowPipeLabel => true;
    protected override bool ShowConnectionLabel => true;

    protected override HashSet<string> LayerIdsToLabel =>
        new HashSet<string> {"DEND_TW", "DEND_TWW"};

    protected string GetPointString(Point3d point) {
        var s = "new Point3d(" + System.Math.Round(point.X, RoundingDecimals).ToString(NfInfo) + ", " +
                System.Math.Round(point.Y, RoundingDecimals).ToString(NfInfo) + ", " +
                System.Math.Round(point.Z, RoundingDecimals).ToString(NfInfo) + ")";
        return s;
    }

    protected string GetVectorString(Vector3d vec) {
        var s = "new Vector3d(" + System.Math.Round(vec.X, RoundingDecimals).ToString(NfInfo) + ", " +
                System.Math.Round(vec.Y, RoundingDecimals).ToString(NfInfo) + ", " +
                System.Math.Round(vec.Z, RoundingDecimals).ToString(NfInfo) + ")";
        return s;
    }

    /// <summary>
    /// Only the origin, X axis and Y axis are written, for example new CoordinateSystem3d(new
    /// Point3d(0, 0, 0), new Vector3d(1, 0, 0), new Vector3d(0, 1, 0)).
    /// </summary>
    protected string GetCoordinateSystem3dString(CoordinateSystem3d coordinateSystem) {
        var origin = GetPointString(coordinateSystem.Origin);
        var xAxis = GetVectorString(coordinateSystem.Xaxis);
        var yaxis = GetVectorString(coordinateSystem.Yaxis);

        var s = "new CoordinateSystem3d(" + origin + ", " + xAxis + ", " + yaxis + ")";
        return s;
    }

    /// <summary>
    /// Returns the Y axis of the connection's transform. In plan drawings it returns the world Y
    /// axis instead, whatever the matrix holds.
    /// </summary>
    protected Vector3d GetAnbindungsDirection(Matrix3d matrix) {
        var value = matrix.CoordinateSystem3d.Yaxis;

        if ((CadEditor.Drawing.DrawingInfo.DrawingType == Talrovel.Core.CadApi.DrawingInfos.DrawingType.plan)) {
            return Vector3d.YAxis;
        }

        return value;
    }
}
