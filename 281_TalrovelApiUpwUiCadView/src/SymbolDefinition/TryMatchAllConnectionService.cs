/*
 * Places a symbol's drawing into a VectorDraw document so that its connection points land on the
 * positions of a component's connections. Build pairs each symbol connection with the component
 * connection of the same id, giving block positions relative to the first pair.
 * CreateVectorDrawBlock then finds or builds a block of the symbol's curves and composes one
 * matrix by scaling, rotating and moving. Nodal symbols try a single rotation about z, then about
 * y; other symbols get a full 3D rotation. A matrix is kept only if every mapped connection lands
 * within tolerance; otherwise, or with too little data, null is returned instead of an insert
 * handle.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Talrovel.Api.Upw.Ui.Contracts;
using VectorDraw.Geometry;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using Talrovel.Api.Upw.Ui.CadView.Services;
using Vector = VectorDraw.Geometry.Vector;

namespace Talrovel.Api.Upw.Ui.CadView.SymbolDefinition
{
    internal class TryMatchAllConnectionService : IComponentPositioningService
    {
        /// <summary>
        /// Absolute per-axis limit, in drawing units, for deciding that two points or two direction
        /// vectors coincide.
        /// </summary>
        private const double Tolerance = 0.001;

        public vdHandle Build(UpwComponent upwComponent, UpwSymbolDefinition symbolDefinition, bool hasPolyFaces)
        {
            // 3D pen color when the symbol has poly faces, 2D otherwise. It is set on the insert,
            // and the copied curves take their color from it by block.
            vdColor penColor = hasPolyFaces ? BlockServiceBase.VdInsertPenColor3D : BlockServiceBase.VdInsertPenColor2D;

            return CreateVectorDrawBlock(
                symbolDefinition,
                GetConnectionMapping(upwComponent, symbolDefinition).ToArray(),
                penColor);
        }

        /// <summary>
        /// Strict test: each coordinate must differ by less than Tolerance, so a gap of exactly
        /// 0.001 fails. An empty mapping array passes.
        /// </summary>
        private bool CheckIfAllConnectionsHitUpwConnectionsAfterTransformation(Matrix matrix, ConnectionMapping[] connectionMappings)
        {
            double tolerance = Tolerance;

            foreach (ConnectionMapping connectionMapping in connectionMappings)
            {
                gPoint blockPosition = matrix.Transform(connectionMapping.BlockPosition.X, connectionMapping.BlockPosition.Y, connectionMapping.BlockPosition.Z);

                gPoint upwPosition = new gPoint(
                    connectionMapping.UpwConnection.Position.X,
                    connectionMapping.UpwConnection.Position.Y,
                    connectionMapping.UpwConnection.Position.Z);

                if (!(Math.Abs(blockPosition.x - upwPosition.x) < tolerance)
                    || !(Math.Abs(blockPosition.y - upwPosition.y) < tolerance)
                    || !(Math.Abs(blockPosition.z - upwPosition.z) < tolerance))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Scaling and rotation work about the origin, where the first mapping's block position
        /// (0,0,0) lies. That connection therefore stays fixed until MoveBlock places it by
        /// translation alone.
        /// </summary>
        private Matrix CreateFull3DMatrixToMatchConnections(ConnectionMapping[] connectionMappings, SymbolKind symbolKind)
        {
            var matrix = new Matrix();
            ScaleBlock(matrix, connectionMappings);
            RotateBlock(matrix, connectionMappings, symbolKind);
            MoveBlock(matrix, connectionMappings);
            return matrix;
        }

        /// <summary>
        /// Same step order as the full 3D matrix, but the rotation is restricted to turning about
        /// one axis.
        /// </summary>
        private Matrix CreateMatrixWithOnlyOneRotationToMatchConnections(ConnectionMapping[] connectionMappings, SymbolKind symbolKind, Axis axis)
        {
            var matrix = new Matrix();
            ScaleBlock(matrix, connectionMappings);
            RotateBlockSingleAxis(matrix, connectionMappings, symbolKind, axis);
            MoveBlock(matrix, connectionMappings);
            return matrix;
        }

        private vdHandle CreateVectorDrawBlock(UpwSymbolDefinition upwSymbolDefinition, ConnectionMapping[] connectionMappings, vdColor penColor)
        {
            // With at most one symbol connection there is no direction to match, so no insert is
            // made.
            if (upwSymbolDefinition.Connections.Count <= 1)
            {
                return null;
            }

            var translationMatrix = new Matrix();
            // The symbol's first connection becomes the block origin; every curve copied into a
            // new block is shifted by minus this point.
            gPoint origin = upwSymbolDefinition.Connections.First().Value.ToVDrawPoint();
            translationMatrix.TranslateMatrix(new gPoint(-origin.x, -origin.y, -origin.z));

            // A block with this component id is reused as found, so curves are copied only the
            // first time. A block added here stays in the document even if the match below fails.
            vdBlock block = upwSymbolDefinition.VdDocument.Blocks.FindName(upwSymbolDefinition.ComponentId);
            Matrix matrix;

            if (block == null)
            {
                // Returns before adding a block, so a symbol without curves or with unknown type
                // leaves the document unchanged.
                if (!upwSymbolDefinition.Curves.Any() || upwSymbolDefinition.UpwSymbolType == UpwSymbolType.Unknown)
                {
                    return null;
                }

                block = upwSymbolDefinition.VdDocument.Blocks.Add(upwSymbolDefinition.ComponentId);

                foreach (vdFigure curve in upwSymbolDefinition.Curves)
                {
                    var transformedCurve = (vdFigure)curve.Clone(upwSymbolDefinition.VdDocument);
                    transformedCurve.Transformby(translationMatrix);
                    // Pen color and line weight come from the insert, which is how penColor
                    // reaches the copied curves.
                    transformedCurve.PenColor.ByBlock = true;
                    transformedCurve.LineWeight = VdConstLineWeight.LW_BYBLOCK;
                    block.Entities.Add(transformedCurve);
                }
            }

            // Nodal symbols try z first; the y attempt is made only if the z result misses a
            // connection.
            if (upwSymbolDefinition.UpwSymbolType == UpwSymbolType.Nodal)
            {
                matrix = CreateMatrixWithOnlyOneRotationToMatchConnections(connectionMappings, upwSymbolDefinition.SymbolKind, Axis.z);

                if (!CheckIfAllConnectionsHitUpwConnectionsAfterTransformation(matrix, connectionMappings))
                {
                    matrix = CreateMatrixWithOnlyOneRotationToMatchConnections(connectionMappings, upwSymbolDefinition.SymbolKind, Axis.y);

                    if (!CheckIfAllConnectionsHitUpwConnectionsAfterTransformation(matrix, connectionMappings))
                    {
                        return null;
                    }
                }
            }
            else
            {
                // Non-nodal symbols get one full 3D attempt with no fallback.
                matrix = CreateFull3DMatrixToMatchConnections(connectionMappings, upwSymbolDefinition.SymbolKind);

                if (!CheckIfAllConnectionsHitUpwConnectionsAfterTransformation(matrix, connectionMappings))
                {
                    return null;
                }
            }

            // The block's origin is the symbol's first connection, the mapping's origin the first connection the component has.
            gPoint mappingOrigin = connectionMappings.Length > 0
                ? upwSymbolDefinition.Connections[connectionMappings[0].UpwConnection.Id].ToVDrawPoint()
                : origin;
            // Example: symbol connections A (1,0,0) and B (3,0,0), with the component lacking A so
            // B is mapped first. Block curves are shifted by -1 and the insert sits at (1-3,0,0) =
            // (-2,0,0), so B lands on 3-1-2 = 0. This matches B's zero block position before the
            // matrix applies.
            var symbolBlock = new vdInsert(upwSymbolDefinition.VdDocument, block,
                new gPoint(origin.x - mappingOrigin.x, origin.y - mappingOrigin.y, origin.z - mappingOrigin.z), 0, 1, 1, 1)
            {
                PenColor = penColor
            };
            // The matrix scales, turns and moves the insert as a whole; the check above has
            // already confirmed where the connections end up.
            symbolBlock.Transformby(matrix);

            upwSymbolDefinition.VdDocument.Model.Entities.Add(symbolBlock);

            return symbolBlock.Handle;
        }

        /// <summary>
        /// Unsigned angle from the normalized dot product, between 0 and π; (1,0,0) and (0,1,0)
        /// give π/2. A zero-length vector, or a ratio that rounds just outside [-1,1], makes Acos
        /// return NaN, which RotateVectorIntoAnother handles.
        /// </summary>
        private static double GetAngle(Vector v1, Vector v2)
        {
            double dot = (v1.x * v2.x) + (v1.y * v2.y) + (v1.z * v2.z);

            double l1 = Math.Sqrt(Math.Pow(v1.x, 2) + Math.Pow(v1.y, 2) + Math.Pow(v1.z, 2));
            double l2 = Math.Sqrt(Math.Pow(v2.x, 2) + Math.Pow(v2.y, 2) + Math.Pow(v2.z, 2));

            double angle = Math.Acos(dot / (l1 * l2));

            return angle;
        }

        /// <summary>
        /// Walks the symbol's connections in dictionary order and skips those the component lacks.
        /// The first match gets block position (0,0,0) and later matches get their offset from it;
        /// e.g. symbol points (2,1,0) and (5,1,0) give (0,0,0) and (3,0,0).
        /// </summary>
        private ConnectionMapping[] GetConnectionMapping(UpwComponent upwComponent, UpwSymbolDefinition symbolDefinition)
        {
            Point3D firstConnectionPosition = null;
            var connectionMappings = new List<ConnectionMapping>();

            foreach (KeyValuePair<string, Point3D> connection in symbolDefinition.Connections)
            {
                // SingleOrDefault throws if the component has two connections with this id.
                UpwConnection upwConnection = upwComponent.Connections.SingleOrDefault(c => c.Id == connection.Key);

                if (upwConnection == null)
                {
                    continue;
                }

                if (firstConnectionPosition == null)
                {
                    firstConnectionPosition = connection.Value;
                    connectionMappings.Add(new ConnectionMapping(upwConnection, new Point3D(0, 0, 0)));
                }
                else
                {
                    connectionMappings.Add(
                        new ConnectionMapping(
                            upwConnection,
                            new Point3D(
                                connection.Value.X - firstConnectionPosition.X,
                                connection.Value.Y - firstConnectionPosition.Y,
                                connection.Value.Z - firstConnectionPosition.Z)));
                }
            }

            return connectionMappings.ToArray();
        }

        /// <summary>
        /// With no mappings the matrix gets no translation.
        /// </summary>
        private static void MoveBlock(Matrix matrix, ConnectionMapping[] connectionMappings)
        {
            if (connectionMappings.Length < 1)
            {
                return;
            }

            UpwPosition upwPosition = connectionMappings[0].UpwConnection.Position;
            Point3D blockPosition = connectionMappings[0].BlockPosition;

            // The first mapping's block position is always (0,0,0), so the translation equals the
            // component position of the first mapped connection.
            matrix.TranslateMatrix(upwPosition.X - blockPosition.X, upwPosition.Y - blockPosition.Z, upwPosition.Z - blockPosition.Y);
        }

        private static void RotateBlock(Matrix matrix, ConnectionMapping[] connectionMappings, SymbolKind symbolKind)
        {
            if (symbolKind == SymbolKind.TwoDim)
            {
                RotateBlock2D(matrix, connectionMappings);
            }
            else
            {
                RotateBlock3D(matrix, connectionMappings);
            }
        }

        /// <summary>
        /// A quarter turn about X stands the symbol's drawing plane upright. A turn about Y then
        /// makes the direction between the first two connections match the component's.
        /// </summary>
        private static void RotateBlock2D(Matrix matrix, ConnectionMapping[] connectionMappings)
        {
            matrix.RotateAboutAxis(new Vector(1, 0, 0), Math.PI / 2);

            if (connectionMappings.Length < 2)
            {
                return;
            }

            // Component Y and Z are swapped here so the component's X-Z direction is compared with
            // the symbol's X-Y direction.
            var vectorConnections = new Vector(
                connectionMappings[1].UpwConnection.Position.X - connectionMappings[0].UpwConnection.Position.X,
                connectionMappings[1].UpwConnection.Position.Z - connectionMappings[0].UpwConnection.Position.Z,
                connectionMappings[1].UpwConnection.Position.Y - connectionMappings[0].UpwConnection.Position.Y);

            var vectorBlock = new Vector(
                connectionMappings[1].BlockPosition.X - connectionMappings[0].BlockPosition.X,
                connectionMappings[1].BlockPosition.Y - connectionMappings[0].BlockPosition.Y,
                connectionMappings[1].BlockPosition.Z - connectionMappings[0].BlockPosition.Z);

            // Example: block direction (1,0,0) has angle 0, and a component direction with X 0 and
            // Z 1 becomes (0,1,·) with angle π/2. The turn is therefore 0 − π/2 = −π/2.
            double angle = Math.Atan2(vectorBlock.y, vectorBlock.x) - Math.Atan2(vectorConnections.y, vectorConnections.x);

            matrix.RotateAboutAxis(new Vector(0, 1, 0), angle);
        }

        /// <summary>
        /// First turns the symbol's first-to-second direction onto the component's; a third
        /// connection then fixes the remaining roll about that direction.
        /// </summary>
        private static void RotateBlock3D(Matrix matrix, ConnectionMapping[] connectionMappings)
        {
            if (connectionMappings.Length < 2)
            {
                return;
            }

            var vectorConnections = new Vector(
                connectionMappings[1].UpwConnection.Position.X - connectionMappings[0].UpwConnection.Position.X,
                connectionMappings[1].UpwConnection.Position.Y - connectionMappings[0].UpwConnection.Position.Y,
                connectionMappings[1].UpwConnection.Position.Z - connectionMappings[0].UpwConnection.Position.Z);

            var vectorBlock = new Vector(
                connectionMappings[1].BlockPosition.X - connectionMappings[0].BlockPosition.X,
                connectionMappings[1].BlockPosition.Y - connectionMappings[0].BlockPosition.Y,
                connectionMappings[1].BlockPosition.Z - connectionMappings[0].BlockPosition.Z);

            // Skips the rotation when the two directions already agree within Tolerance.
            if ((Math.Abs(vectorConnections.x - vectorBlock.x) > Tolerance)
                || (Math.Abs(vectorConnections.y - vectorBlock.y) > Tolerance)
                || (Math.Abs(vectorConnections.z - vectorBlock.z) > Tolerance))
            {
                RotateVectorIntoAnother(vectorBlock, vectorConnections, matrix);
            }

            if (connectionMappings.Length >= 3)
            {
                var vectorConnections2 = new Vector(
                    connectionMappings[2].UpwConnection.Position.X - connectionMappings[0].UpwConnection.Position.X,
                    connectionMappings[2].UpwConnection.Position.Y - connectionMappings[0].UpwConnection.Position.Y,
                    connectionMappings[2].UpwConnection.Position.Z - connectionMappings[0].UpwConnection.Position.Z);

                var vectorBlock2 = new Vector(
                    connectionMappings[2].BlockPosition.X - connectionMappings[0].BlockPosition.X,
                    connectionMappings[2].BlockPosition.Y - connectionMappings[0].BlockPosition.Y,
                    connectionMappings[2].BlockPosition.Z - connectionMappings[0].BlockPosition.Z);

                // The third block direction is passed through the matrix built so far, so the roll
                // is measured against the already scaled and turned symbol.
                matrix.TransformVector(vectorBlock2);

                RotateVectorInAnotherWithAxis(vectorBlock2, vectorConnections2, vectorConnections, matrix);
            }
        }

        /// <summary>
        /// Both first-to-second directions are projected onto the plane normal to the chosen axis.
        /// When they are not parallel, their cross product in RotateVectorIntoAnother then points
        /// along that axis.
        /// </summary>
        private static void RotateBlockSingleAxis(Matrix matrix, ConnectionMapping[] connectionMappings, SymbolKind symbolKind, Axis axis)
        {
            if (connectionMappings.Length < 2)
            {
                return;
            }

            double x = connectionMappings[1].UpwConnection.Position.X - connectionMappings[0].UpwConnection.Position.X;
            double y = connectionMappings[1].UpwConnection.Position.Y - connectionMappings[0].UpwConnection.Position.Y;
            double z = connectionMappings[1].UpwConnection.Position.Z - connectionMappings[0].UpwConnection.Position.Z;

            Vector vectorConnections;
            Vector vectorBlock;

            if (axis == Axis.z)
            {
                // The component direction keeps X and the larger of its Y and Z parts, so (2,0,5)
                // becomes (2,5,0) for the z turn.
                vectorConnections = Math.Abs(z) > Math.Abs(y) ? new Vector(x, z, 0) : new Vector(x, y, 0);
                vectorBlock = new Vector(connectionMappings[1].BlockPosition.X - connectionMappings[0].BlockPosition.X, connectionMappings[1].BlockPosition.Y - connectionMappings[0].BlockPosition.Y, 0);
            }
            else
            {
                // For the y turn the same choice goes into the Z slot, so (2,5,0) becomes (2,0,5).
                vectorConnections = Math.Abs(y) > Math.Abs(z) ? new Vector(x, 0, y) : new Vector(x, 0, z);
                vectorBlock = new Vector(connectionMappings[1].BlockPosition.X - connectionMappings[0].BlockPosition.X, 0, connectionMappings[1].BlockPosition.Z - connectionMappings[0].BlockPosition.Z);
            }

            if ((Math.Abs(vectorConnections.x - vectorBlock.x) > Tolerance)
                || (Math.Abs(vectorConnections.y - vectorBlock.y) > Tolerance)
                || (Math.Abs(vectorConnections.z - vectorBlock.z) > Tolerance))
            {
                RotateVectorIntoAnother(vectorBlock, vectorConnections, matrix);
            }

            // For 2D symbols the quarter turn about X comes after the single-axis turn, whereas
            // RotateBlock2D applies it first.
            if (symbolKind == SymbolKind.TwoDim)
            {
                matrix.RotateAboutAxis(new Vector(1, 0, 0), Math.PI / 2);
            }
        }

        /// <summary>
        /// Copies are turned so the axis points along +Z, and the roll is the difference of their
        /// angles in that XY plane. E.g. tempV1 along X and tempV2 along Y give π/2 about
        /// rotationAxis.
        /// </summary>
        private static void RotateVectorInAnotherWithAxis(Vector v1, Vector v2, Vector rotationAxis, Matrix matrix)
        {
            var tempMatrix = new Matrix();

            var tempV1 = (Vector)v1.Clone();
            var tempV2 = (Vector)v2.Clone();

            RotateVectorIntoAnother(rotationAxis, new Vector(0, 0, 1), tempMatrix);
            tempMatrix.TransformVector(tempV1);
            tempMatrix.TransformVector(tempV2);

            double angle = Math.Atan2(tempV2.y, tempV2.x) - Math.Atan2(tempV1.y, tempV1.x);

            matrix.RotateAboutAxis(rotationAxis, angle);
        }

        /// <summary>
        /// Appends the rotation that takes direction v1 onto v2, about their common normal.
        /// </summary>
        private static void RotateVectorIntoAnother(Vector v1, Vector v2, Matrix matrix)
        {
            var rotationAxis = new Vector(v1);
            rotationAxis.Cross(v2);
            // Parallel or opposite vectors give no normal. The axis is then built by crossing v1
            // with the unit X or Y axis, whichever v1 is less aligned with.
            if (rotationAxis.Length == 0)
            {
                rotationAxis = new Vector(v1);
                rotationAxis.Cross(Math.Abs(v1.x) < Math.Abs(v1.y) ? new Vector(1, 0, 0) : new Vector(0, 1, 0));
            }

            rotationAxis.Normalize();

            double angle = GetAngle(v1, v2);

            // Example: v1 (1,0,0) and v2 (-2,0,0) can round to an Acos argument just below -1. The
            // negative dot product then gives π, a half turn.
            if (double.IsNaN(angle))
            {
                angle = ((v1.x * v2.x) + (v1.y * v2.y) + (v1.z * v2.z)) < 0 ? Math.PI : 0;
            }

            matrix.RotateAboutAxis(rotationAxis, angle);
        }

        /// <summary>
        /// Uniform factor from the distance between the first two connections: 2 units in the
        /// symbol and 5 in the component give 2.5.
        /// </summary>
        private static void ScaleBlock(Matrix matrix, ConnectionMapping[] connectionMappings)
        {
            if (connectionMappings.Length < 2)
            {
                return;
            }

            Point3D block0 = connectionMappings[0].BlockPosition;
            Point3D block1 = connectionMappings[1].BlockPosition;
            var blockVector = new Vector(block0.X - block1.X, block0.Y - block1.Y, block0.Z - block1.Z);

            UpwPosition upwPosition0 = connectionMappings[0].UpwConnection.Position;
            UpwPosition upwPosition1 = connectionMappings[1].UpwConnection.Position;
            var upwVector = new Vector(upwPosition0.X - upwPosition1.X, upwPosition0.Y - upwPosition1.Y, upwPosition0.Z - upwPosition1.Z);

            // If the first two symbol connections coincide, the double division gives infinity or
            // NaN instead of throwing.
            double factor = upwVector.Length / blockVector.Length;

            matrix.ScaleMatrix(factor, factor, factor);
        }
    }
}
