/*
 * Holds the insert step shared by the component services, plus a data holder for symbol exchanges.
 * The insert fetches the component's block reference for the logical layer and sets its rotation.
 * It may turn the block by 90 degrees to follow a given line, then places it, adds it to the
 * drawing, writes the entity data into it and updates it. Unless smart insert is off, it finally
 * runs the entity's added handler and returns that status.
 */
using System;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.Services.Components
{
    public class ComponentService
    {
        protected EntityAddedStatus SmartInsertSymbolEntitiyToPoint(ICadEditor cadEditor, GewerkId gewerkId, IComponent componentToInsert, RohrnetzEntity entityToInsert, Point3d position, LogicalLayer logicalLayerToInsert, double rotationInDegree = 0, bool useSmartInsert = true, double? forcedAngle = null, LineSegment3d lineOnPoint = null, bool dinMode = false)
        {
            var drawing = cadEditor.Drawing;
            var cadObject = BauteilLibrary.Instance.GetCadBlockReference(gewerkId, logicalLayerToInsert, componentToInsert, drawing, dinMode, false);

            // A forced angle wins even when it is 0; a rotationInDegree of 0 leaves the block's
            // own rotation unchanged.
            if (forcedAngle.HasValue)
                cadObject.RotationZ = forcedAngle.Value;
            else
            {
                if (rotationInDegree != 0)
                    cadObject.RotationZ = rotationInDegree;
            }

            // Alignment only applies to entities with at least two connections when a line is
            // given.
            if (entityToInsert.Connections.Length >= 2 && lineOnPoint != null)
            {
                var lineOnPoint2 = new Vector3d(lineOnPoint.Direction.X, lineOnPoint.Direction.Y, 0);
                // GetAngleTo gives an unsigned angle, so angle1 lies between 0 and 180 degrees; a
                // line along Y gives 90.
                var angle1 = lineOnPoint2.GetAngleTo(Vector3d.XAxis) * 180 / Math.PI;

                var angle1b = angle1;
                // Angles within 10 degrees of 180 count as 0, since a line and its reverse have
                // the same direction for placement; for example a line along -X gives 180, which
                // becomes 0.
                if (angle1 > 170 || angle1 < -170)
                    angle1b = 0;

                var angle2b = cadObject.RotationZ;
                if (cadObject.RotationZ > 170 || cadObject.RotationZ < -170)
                    angle2b = 0;

                // Absolute values are compared, so 30 and -30 count as equal; with a pipe along Y
                // (90) and a block at 0, the difference of 90 exceeds 10 and the block turns to
                // -90.
                if (Math.Abs(Math.Abs(angle1b) - Math.Abs(angle2b)) > 10)
                {
                    cadObject.RotationZ = cadObject.RotationZ - 90;
                }
            }

            cadObject.Position = position;
            drawing.CadObjects.Add(cadObject);

            // The entity data is saved after the object is in the drawing, and Update then applies
            // it to the stored object.
            entityToInsert.Save(cadObject);
            drawing.CadObjects.Update(cadObject);

            // Without smart insert the status is None, so callers checking for InLeitungEingefügt
            // treat the symbol as not inserted into a pipe.
            if (!useSmartInsert)
                return EntityAddedStatus.None;

            return entityToInsert.OnEntityAddedWithStatus();
        }
    }

    /// <summary>
    /// Pairs a symbol chosen for exchange with its replacement and the old symbol's rotation.
    /// </summary>
    public class RohrnetzEntityAndRotation
    {
        public RohrnetzEntity RohrnetzEntityToReplace { get; set; }
        public RohrnetzEntity RohrnetzEntityToInsert { get; set; }
        public double Rotation { get; set; }
        /// <summary>
        /// Used both as the gap-closing option of the erase and as the smart-insert switch of the
        /// following insert.
        /// </summary>
        public bool UseSmartErase { get; set; } = true;

    }
}
