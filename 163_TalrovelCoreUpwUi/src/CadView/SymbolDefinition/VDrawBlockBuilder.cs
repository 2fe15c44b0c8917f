/*
 * Places a symbol's curves as one reusable block in the symbol's VectorDraw document, then inserts
 * that block into the model so that the symbol's connection points land on the matching
 * connections of a component. GetConnectionMapping pairs each symbol connection with the component
 * connection of the same Id and stores block positions relative to the first matched one. The
 * mappings drive a single matrix built in a fixed order: uniform scale, then rotation, then
 * translation. The rotation is either full 3D or about Z only, and it has a 2D or 3D variant
 * depending on the symbol kind. The figure is kept only if every mapped connection lands within
 * Tolerance of its target after the matrix is applied; otherwise Build returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Upw;
using Talrovel.Core.Upw.Ui.CadView.Services;
using Talrovel.Core.Upw.Ui.Contracts;
using VectorDraw.Geometry;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using Point3D = Talrovel.Core.Upw.Ui.Contracts.Point3D;
using SymbolKind = Talrovel.Core.Upw.Ui.Contracts.SymbolKind;

namespace Talrovel.Core.Upw.Ui.CadView.SymbolDefinition;

/// <summary>
///     This class is used to insert a block into a <see cref="VectorDraw.Professional.vdCollections.vdBlocks" />.
///     One <see cref="Talrovel.Api.Upw.UpwComponent" /> can be inserted into a <see cref="VectorDraw.Professional.vdCollections.vdBlocks" /> using <see cref="Build" />.
///     When an instance of the class VDrawCadControl calls the method
///     <see cref="Talrovel.Core.Upw.Ui.CadView.VDrawCadControl.LoadProject" />,
///     then all <see cref="Talrovel.Api.Upw.UpwComponent" /> inside the <see cref="Talrovel.Api.Upw.UpwProject" /> are inserted
///     into the
///     <see cref="VectorDraw.Professional.vdCollections.vdBlocks" />.
///     Inserting blocks is optimizing the VDraw CAD document
///     load time and memory consumption since VDraw services are stored inside blocks a more effecient.
/// </summary>
internal class VDrawBlockBuilder
{
    /// <summary>
    /// Maximum allowed difference per axis, in drawing units, when comparing points or vectors
    /// here; for example, 0.0004 apart counts as equal and 0.002 does not.
    /// </summary>
    private const double Tolerance = 0.001;

    /// <summary>
    ///     This method creates a <see cref="VectorDraw.Professional.vdPrimaries.vdFigure" /> out of a
    ///     <see cref="Talrovel.Api.Upw.UpwComponent" /> and inserts it into a
    ///     <see cref="VectorDraw.Professional.vdCollections.vdBlocks" /> of the connected
    ///     <see cref="VectorDraw.Professional.vdCore.vdCADdocument" />. From there, a representation of the
    ///     <see cref="Talrovel.Api.Upw.UpwComponent" /> is displayed.
    /// </summary>
    /// <param name="upwComponent"></param>
    /// <param name="symbolDefinition" />
    /// <returns>The handle of the inserted figure, or null if no figure could be inserted.</returns>
    public static vdHandle? Build(UpwComponent upwComponent, UpwSymbolDefinition symbolDefinition)
    {
        // The mapping is computed once and shared by the matrix construction and the final
        // position check inside CreateVectorDrawBlock.
        return CreateVectorDrawBlock(symbolDefinition, GetConnectionMapping(upwComponent, symbolDefinition).ToArray());
    }

    /// <summary>
    ///     This method checks whether a <see cref="Matrix" /> maps the
    ///     <see cref="VectorDraw.Professional.vdPrimaries.vdBlock" /> to the
    ///     <see cref="VectorDraw.Professional.vdPrimaries.vdFigure" />. All connection positions of the
    ///     <see cref="VectorDraw.Professional.vdPrimaries.vdBlock" />, when the transformation matrix is applied,
    ///     must be equal to the connection positions of the
    ///     <see cref="VectorDraw.Professional.vdPrimaries.vdFigure" />.
    /// </summary>
    /// <param name="connectionMappings"></param>
    /// <param name="matrix"></param>
    /// <returns></returns>
    private static bool CheckIfAllConnectionsHitUpwConnectionsAfterTransformation(Matrix matrix,
        ConnectionMapping[] connectionMappings)
    {
        var tolerance = Tolerance;

        foreach (var connectionMapping in connectionMappings)
        {
            // BlockPosition is relative to the first mapped connection, which matches where the
            // insert places that connection before the correction matrix is applied.
            var point = matrix.Transform(connectionMapping.BlockPosition.X, connectionMapping.BlockPosition.Y, connectionMapping.BlockPosition.Z);
            var upwConnection = new gPoint(connectionMapping.UpwConnection.Position.X, 
                connectionMapping.UpwConnection.Position.Y, 
                connectionMapping.UpwConnection.Position.Z);

            // Each axis is checked on its own, so the test is a box of ±Tolerance around the
            // target rather than a sphere.
            var equalX = Math.Abs(point.x - upwConnection.x) < tolerance;
            var equalY = Math.Abs(point.y - upwConnection.y) < tolerance;
            var equalZ = Math.Abs(point.z - upwConnection.z) < tolerance;

            if (!equalX || !equalY || !equalZ)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// The calls accumulate on one matrix. The first mapping's block position is always (0,0,0), so
    /// scaling and rotation leave it at the origin, and the final translation then puts it on the
    /// component's first connection.
    /// </summary>
    private static Matrix CreateFull3DMatrixToMatchConnections(ConnectionMapping[] connectionMappings, SymbolKind symbolKind)
    {
        var matrix = new Matrix();
        ScaleBlock(matrix, connectionMappings);
        RotateBlock(matrix, connectionMappings, symbolKind);
        MoveBlock(matrix, connectionMappings);
        return matrix;
    }

    /// <summary>
    /// Same scale and move steps as the full variant, but the rotation is restricted to the Z axis,
    /// plus the fixed 90° tilt for 2D elements.
    /// </summary>
    private static Matrix CreateMatrixWithOnlyZRotationToMatchConnections(ConnectionMapping[] connectionMappings, SymbolKind symbolKind)
    {
        var matrix = new Matrix();
        ScaleBlock(matrix, connectionMappings);
        RotateBlockZAxis(matrix, connectionMappings, symbolKind);
        MoveBlock(matrix, connectionMappings);
        return matrix;
    }

    private static vdHandle? CreateVectorDrawBlock(UpwSymbolDefinition upwSymbolDefinition,
        ConnectionMapping[] connectionMappings)
    {
        // Without any connection there is no origin for the block and nothing to align, so nothing
        // is inserted.
        if (upwSymbolDefinition.Connections.Count == 0)
        {
            return null;
        }

        var matrix = new Matrix();
        var connectionPoint = upwSymbolDefinition.Connections.First().Value.ToVDrawPoint();
        // Shifts the cloned curves so that the symbol's first connection becomes the block's
        // origin.
        matrix.TranslateMatrix(new gPoint(-connectionPoint.x, -connectionPoint.y, -connectionPoint.z));

        // Blocks are looked up by ComponentId, so the first call for an id builds the block and
        // later calls reuse it; the Marker and empty-curve check runs only when the block has to
        // be created.
        var symbolBlock = upwSymbolDefinition.VdDocument.Blocks.FindName(upwSymbolDefinition.ComponentId);
        if (symbolBlock == null)
        {
            if (!upwSymbolDefinition.Curves.Any() || upwSymbolDefinition.UpwSymbolType == UpwSymbolType.Marker)
            {
                return null;
            }

            symbolBlock = upwSymbolDefinition.VdDocument.Blocks.Add(upwSymbolDefinition.ComponentId);
            foreach (var curve in upwSymbolDefinition.Curves)
            {
                var cloneCurve = (vdFigure)((vdPrimary)curve).Clone(upwSymbolDefinition.VdDocument);
                cloneCurve.Transformby(matrix);
                // ByBlock colour and line weight let each insert decide how the shared curves
                // look, which is what lets per-handle colouring work on inserts.
                cloneCurve.PenColor = new vdColor(vdColor.ColorType.ByBlock);
                cloneCurve.LineWeight = VdConstLineWeight.LW_BYBLOCK;
                symbolBlock.Entities.Add(cloneCurve);
            }
        }

        // SymbolXYRot symbols may only turn about Z; every other symbol type gets the full 3D
        // alignment.
        var correctionMatrixForFigure = upwSymbolDefinition.UpwSymbolType == UpwSymbolType.SymbolXYRot
            ? CreateMatrixWithOnlyZRotationToMatchConnections(connectionMappings, upwSymbolDefinition.SymbolKind)
            : CreateFull3DMatrixToMatchConnections(connectionMappings, upwSymbolDefinition.SymbolKind);

        // Rejects matrices that do not bring every mapped connection within Tolerance of its
        // target, for example when the block and component disagree on distances between the third
        // and later connections.
        var areEqual = CheckIfAllConnectionsHitUpwConnectionsAfterTransformation(correctionMatrixForFigure, connectionMappings);

        if (!areEqual)
        {
            return null;
        }

        // The block's origin is the symbol's first connection, the mapping's origin the first connection the component has.
        var mappingOrigin = connectionMappings.Length > 0
            ? upwSymbolDefinition.Connections[connectionMappings[0].UpwConnection.Id].ToVDrawPoint()
            : connectionPoint;
        // Example: with the symbol's first connection at (2,0,0) and the first mapped one at
        // (5,1,0), the block-local point (3,1,0) is inserted at (-3,-1,0) and so lands on (0,0,0)
        // before the correction matrix.
        var figure = new vdInsert(upwSymbolDefinition.VdDocument, symbolBlock,
            new gPoint(connectionPoint.x - mappingOrigin.x, connectionPoint.y - mappingOrigin.y, connectionPoint.z - mappingOrigin.z), 0, 1, 1, 1);
        figure.Transformby(correctionMatrixForFigure);

        upwSymbolDefinition.VdDocument.Model.Entities.Add(figure);
        // The handle is what callers use to address this figure later, for example as a key for
        // colouring.
        return figure.Handle;
    }

    /// <summary>
    /// Returns the unsigned angle in radians, in [0, π], from the normalised dot product. For
    /// (1,0,0) and (0,1,0) the dot is 0, so the result is π/2. A zero-length vector, or rounding
    /// that pushes the ratio past ±1, makes Acos return NaN.
    /// </summary>
    private static double GetAngle(Vector v1, Vector v2)
    {
        var upper = (v1.x * v2.x) + (v1.y * v2.y) + (v1.z * v2.z);
        var lower = Math.Sqrt(Math.Pow(v1.x, 2) + Math.Pow(v1.y, 2) + Math.Pow(v1.z, 2)) *
                    Math.Sqrt(Math.Pow(v2.x, 2) + Math.Pow(v2.y, 2) + Math.Pow(v2.z, 2));
        return Math.Acos(upper / lower);
    }

    private static ConnectionMapping[] GetConnectionMapping(UpwComponent upwComponent,
        UpwSymbolDefinition symbolDefinition)
    {
        Point3D? firstBlockPointConnection = null;
        var connectionMappings = new List<ConnectionMapping>();
        foreach (var connection in symbolDefinition.Connections)
        {
            // SingleOrDefault throws if the component has two connections with the same Id; symbol
            // connections with no match are skipped.
            var upwConnection = upwComponent.Connections.SingleOrDefault(c => c.Id == connection.Key);
            if (upwConnection != null)
            {
                if (firstBlockPointConnection == null)
                {
                    firstBlockPointConnection = connection.Value;
                    // The first matched connection becomes the local origin, so its block position
                    // is zero regardless of where it sits in the symbol.
                    connectionMappings.Add(new ConnectionMapping(upwConnection, new Point3D(0, 0, 0)));
                }
                else
                {
                    // Example: with the first match at (2,1,0) and this connection at (5,1,0), the
                    // stored block position is (3,0,0).
                    connectionMappings.Add(new ConnectionMapping(upwConnection,
                        new Point3D(
                            connection.Value.X - firstBlockPointConnection.X,
                            connection.Value.Y - firstBlockPointConnection.Y,
                            connection.Value.Z - firstBlockPointConnection.Z)));
                }
            }
        }

        return connectionMappings.ToArray();
    }

    private static void MoveBlock(Matrix matrix, ConnectionMapping[] connectionMappings)
    {
        if (connectionMappings.Length < 1)
        {
            return;
        }

        // Because the first block position is always zero, the translation equals the component's
        // first connection position.
        var upwPositionPsc1 = connectionMappings[0].UpwConnection.Position;
        var blockPosition1 = connectionMappings[0].BlockPosition;
        matrix.TranslateMatrix(upwPositionPsc1.X - blockPosition1.X, upwPositionPsc1.Y - blockPosition1.Z,
            upwPositionPsc1.Z - blockPosition1.Y);
    }

    private static void RotateBlock(Matrix matrix, ConnectionMapping[] connectionMappings, SymbolKind symbolKind)
    {
        if (symbolKind == SymbolKind.UpwElement2d) //PID
        {
            // 2D elements first get a fixed upright tilt and then a turn about Y; all other kinds
            // are aligned in 3D.
            RotateBlock2D(matrix, connectionMappings);
        }
        else //LAT
        {
            RotateBlock3D(matrix, connectionMappings);
        }
    }

    //This method rotates a block around one connection.
    //The new rotated connection is matched to the new rotated block.
    //Finally the block is rotated around another axes so that it matches the ports of another block.
    private static void RotateBlock2D(Matrix matrix, ConnectionMapping[] connectionMappings)
    {
        //first services are mounted with a 90° angle:
        matrix.RotateAboutAxis(new Vector(1, 0, 0), Math.PI / 2);

        // With fewer than two mappings there is no direction to match, so only the fixed tilt is
        // applied.
        if (connectionMappings.Length < 2)
        {
            return;
        }

        // The component direction is built from X, Z and Y, in that order, so that its second
        // coordinate is the vertical difference, which suits the Y-axis rotation below.
        var v1 = new Vector(
            connectionMappings[1].UpwConnection.Position.X - connectionMappings[0].UpwConnection.Position.X,
            connectionMappings[1].UpwConnection.Position.Z - connectionMappings[0].UpwConnection.Position.Z,
            connectionMappings[1].UpwConnection.Position.Y - connectionMappings[0].UpwConnection.Position.Y);
        var v2 = new Vector(connectionMappings[1].BlockPosition.X - connectionMappings[0].BlockPosition.X,
            connectionMappings[1].BlockPosition.Y - connectionMappings[0].BlockPosition.Y,
            connectionMappings[1].BlockPosition.Z - connectionMappings[0].BlockPosition.Z);

        // Signed difference of the two directions in the plane. Example: block (1,0) and component
        // (0,1) give 0 − π/2 = −π/2.
        var angle = Math.Atan2(v2.y, v2.x) - Math.Atan2(v1.y, v1.x);

        matrix.RotateAboutAxis(new Vector(0, 1, 0), angle);
    }

    private static void RotateBlock3D(Matrix matrix, ConnectionMapping[] connectionMappings)
    {
        if (connectionMappings.Length < 2)
        {
            return;
        }

        var v1 = new Vector(
            connectionMappings[1].UpwConnection.Position.X - connectionMappings[0].UpwConnection.Position.X,
            connectionMappings[1].UpwConnection.Position.Y - connectionMappings[0].UpwConnection.Position.Y,
            connectionMappings[1].UpwConnection.Position.Z - connectionMappings[0].UpwConnection.Position.Z);
        var v2 = new Vector(connectionMappings[1].BlockPosition.X - connectionMappings[0].BlockPosition.X,
            connectionMappings[1].BlockPosition.Y - connectionMappings[0].BlockPosition.Y,
            connectionMappings[1].BlockPosition.Z - connectionMappings[0].BlockPosition.Z);

        // Rotates only when the component and block directions differ by more than Tolerance on
        // some axis.
        if (Math.Abs(v1.x - v2.x) > Tolerance || Math.Abs(v1.y - v2.y) > Tolerance ||
            Math.Abs(v1.z - v2.z) > Tolerance)
        {
            RotateVectorIntoAnother(v2, v1, matrix);
        }

        // Two points fix a direction but not the roll around it, so a third connection, when
        // present, sets that roll.
        if (connectionMappings.Length >= 3)
        {
            //finally rotate around vector 1 so that the marker/symbol is aligned to the pipe (only conn_0 and conn_1 are aligned by now).
            var v3 = new Vector(
                connectionMappings[2].UpwConnection.Position.X - connectionMappings[0].UpwConnection.Position.X,
                connectionMappings[2].UpwConnection.Position.Y - connectionMappings[0].UpwConnection.Position.Y,
                connectionMappings[2].UpwConnection.Position.Z - connectionMappings[0].UpwConnection.Position.Z);
            var v4 = new Vector(connectionMappings[2].BlockPosition.X - connectionMappings[0].BlockPosition.X,
                connectionMappings[2].BlockPosition.Y - connectionMappings[0].BlockPosition.Y,
                connectionMappings[2].BlockPosition.Z - connectionMappings[0].BlockPosition.Z);

            // Brings the third block vector into the already scaled and rotated frame, so that
            // only the remaining roll about v1 is measured.
            matrix.TransformVector(v4);

            RotateVectorInAnotherWithAxis(v4, v3, v1, matrix);
        }
    }

    private static void RotateBlockZAxis(Matrix matrix, ConnectionMapping[] connectionMappings, SymbolKind symbolKind)
    {
        if (connectionMappings.Length < 2)
        {
            return;
        }

        var v1AfterX = connectionMappings[1].UpwConnection.Position.X - connectionMappings[0].UpwConnection.Position.X;
        var v1AfterY = connectionMappings[1].UpwConnection.Position.Y - connectionMappings[0].UpwConnection.Position.Y;
        var v1AfterZ = connectionMappings[1].UpwConnection.Position.Z - connectionMappings[0].UpwConnection.Position.Z;

        // Projects the component direction onto a horizontal plane, taking Z as the second
        // coordinate when it outweighs Y. Example: a difference of (2, 0.1, 3) gives (2, 3, 0).
        var v1 = Math.Abs(v1AfterZ) > Math.Abs(v1AfterY)
            ? new Vector(v1AfterX, v1AfterZ, 0)
            : new Vector(v1AfterX, v1AfterY, 0);

        var v2 = new Vector(connectionMappings[1].BlockPosition.X - connectionMappings[0].BlockPosition.X,
            connectionMappings[1].BlockPosition.Y - connectionMappings[0].BlockPosition.Y, 0);

        if (Math.Abs(v1.x - v2.x) > Tolerance || Math.Abs(v1.y - v2.y) > Tolerance ||
            Math.Abs(v1.z - v2.z) > Tolerance)
        {
            RotateVectorIntoAnother(v2, v1, matrix);
        }

        // Unlike RotateBlock2D, the fixed 90° tilt is added after the Z rotation here.
        if (symbolKind == SymbolKind.UpwElement2d) //PID
        {
            //first services are mounted with a 90° angle:
            matrix.RotateAboutAxis(new Vector(1, 0, 0), Math.PI / 2);
        }
    }

    /// <summary>
    /// Measures how far v1 must turn about rotationAxis to line up with v2. It does this by mapping
    /// the axis onto Z in a scratch matrix and comparing the two vectors' XY angles there; the
    /// inputs are cloned, so the caller's vectors keep their values.
    /// </summary>
    private static void RotateVectorInAnotherWithAxis(Vector v1, Vector v2, Vector rotationAxis, Matrix matrix)
    {
        var m1 = new Matrix();
        var v1Temp = (Vector)v1.Clone();
        var v2Temp = (Vector)v2.Clone();

        RotateVectorIntoAnother(rotationAxis, new Vector(0, 0, 1), m1);
        m1.TransformVector(v1Temp);
        m1.TransformVector(v2Temp);

        // Only the XY components count in the rotated frame, so any part along the axis is
        // ignored.
        var angle = Math.Atan2(v2Temp.y, v2Temp.x) - Math.Atan2(v1Temp.y, v1Temp.x);
        matrix.RotateAboutAxis(rotationAxis, angle);
    }

    /// <summary>
    /// Adds to matrix the rotation that turns v1 toward v2 about their common perpendicular, by the
    /// unsigned angle from GetAngle.
    /// </summary>
    private static void RotateVectorIntoAnother(Vector v1, Vector v2, Matrix matrix)
    {
        var rotationAxis = new Vector(v1);
        rotationAxis.Cross(v2);
        // A zero cross product means the vectors are parallel or opposite. Another perpendicular
        // axis is then taken from v1 and whichever of X or Y it is less aligned with, which still
        // allows the half-turn case.
        if (rotationAxis.Length == 0)
        {
            rotationAxis = new Vector(v1);
            rotationAxis.Cross(Math.Abs(v1.x) < Math.Abs(v1.y) ? new Vector(1, 0, 0) : new Vector(0, 1, 0));
        }

        rotationAxis.Normalize();
        var angle = GetAngle(v1, v2);

        if (double.IsNaN(angle))
        {
            // Falls back to a half turn for opposite vectors and to no turn otherwise, for example
            // when a vector has zero length.
            angle = ((v1.x * v2.x) + (v1.y * v2.y) + (v1.z * v2.z)) < 0 ? Math.PI : 0;
        }

        matrix.RotateAboutAxis(rotationAxis, angle);
    }

    /// <summary>
    /// Uses one uniform factor from the distance between the first two connections only. Example: a
    /// block distance of 2 and a component distance of 5 give a scale of 2.5.
    /// </summary>
    private static void ScaleBlock(Matrix matrix, ConnectionMapping[] connectionMappings)
    {
        if (connectionMappings.Length < 2)
        {
            return;
        }

        var pointBlockPosition0 = connectionMappings[0].BlockPosition;
        var pointBlockPosition1 = connectionMappings[1].BlockPosition;

        var vBlock = new Vector(pointBlockPosition0.X - pointBlockPosition1.X,
            pointBlockPosition0.Y - pointBlockPosition1.Y,
            pointBlockPosition0.Z - pointBlockPosition1.Z);

        var upwPosition0 = connectionMappings[0].UpwConnection.Position;
        var upwPosition1 = connectionMappings[1].UpwConnection.Position;

        var vUpw = new Vector(upwPosition0.X - upwPosition1.X, upwPosition0.Y - upwPosition1.Y,
            upwPosition0.Z - upwPosition1.Z);
        var scale = vUpw.Length / vBlock.Length;

        matrix.ScaleMatrix(scale, scale, scale);
    }

    /// <summary>
    /// Pairs a component connection with the position of the same connection in the block, relative
    /// to the first matched connection.
    /// </summary>
    private class ConnectionMapping
    {
        public ConnectionMapping(UpwConnection upwConnection, Point3D blockPosition)
        {
            UpwConnection = upwConnection;
            BlockPosition = blockPosition;
        }

        public Point3D BlockPosition { get; }

        public UpwConnection UpwConnection { get; }
    }
}
