/*
 * Rounds or chamfers right-angled corners where exactly two pipe lines meet. GeneriereBögen
 * filters the crossing points and wraps each pipe line in one RohrEntityInfo per CAD handle, so
 * cuts from several corners add up on the same pipe. It records each accepted corner as a
 * VerbindungsInfo, and constructing one already shortens both pipes. Depending on the trade,
 * ZeichneBögen then inserts a BOGEN_RUNDUNG block at each corner or ZeichneFasen draws a
 * connecting line, and both end by writing the shortened pipes back through ZeichneVerkürzteLinie.
 * ErsetzeFaseDurchBauteil runs on its own and places a chosen component at the extended corner of
 * the two pipes joined by a given segment.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.KreuzungsPunkte;

using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.BogenGenerierung
{
    public class BogenGenerierungsService
    {
        /// <summary>
        /// A corner is processed only when its two lines are within Tolerance radians of this
        /// angle.
        /// </summary>
        private const double AcceptedAngle = Math.PI / 2; // 90°
        /// <summary>
        /// Chosen for GewerkId.AW in GeneriereBögen, where corners get chamfer lines.
        /// </summary>
        private const double FaseLengthAw = 0.1; // Um diese Länge werden die Teilrohre jeder Seite verkürzt
        /// <summary>
        /// Chosen for TW and HZ, where corners get bend blocks instead of chamfers.
        /// </summary>
        private const double FaseLengthTw = 0.05; // Um diese Länge werden die Teilrohre jeder Seite verkürzt
        /// <summary>
        /// Shared slack for the length checks, in drawing units, and for the right-angle check, in
        /// radians.
        /// </summary>
        private const double Tolerance = 0.001;
        private readonly IComponentRepository _bauteilRepository;
        private readonly IDrawing _drawing;
        private readonly GewerkId _gewerkId;
        private readonly KreuzungsRohreErmittlungsRegel _kreuzungsRohreErmittlungsRegel;

        public BogenGenerierungsService(IDrawing drawing, GewerkId gewerkId, IComponentRepository bauteilRepository, KreuzungsRohreErmittlungsRegel kreuzungsRohreErmittlungsRegel)
        {
            _drawing = drawing;
            _gewerkId = gewerkId;
            _bauteilRepository = bauteilRepository;
            _kreuzungsRohreErmittlungsRegel = kreuzungsRohreErmittlungsRegel;
        }

        /// <summary>
        /// Does nothing for trades other than TW, HZ and AW. Corners are filtered and registered in
        /// one pass and drawn in a second, so every cut on a pipe is already recorded before any
        /// line is rewritten.
        /// </summary>
        public void GeneriereBögen(RohrnetzBaseEntity[] baseEntities)
        {
            double zeichenLänge;
            if (_gewerkId == GewerkId.TW || _gewerkId == GewerkId.HZ)
                zeichenLänge = FaseLengthTw;
            else if (_gewerkId == GewerkId.AW)
                zeichenLänge = FaseLengthAw;
            else
            {
                //in Sonderfällen z.B. gewerkId==GewerkId.ALL soll beim Aufruf dieser Methode nichts getan werden
                return;
            }


            // All drawing changes from both passes happen inside this scope, which is disposed
            // when the method ends.
            using (new DisableRedrawAndActionsSection(_drawing))
            {
                var kreuzungsPunkte = _kreuzungsRohreErmittlungsRegel.ErmittleKreuzungsPunkteMit2Rohren(baseEntities).ToArray();

                // Keyed by handle string so that a pipe touching two corners shares one
                // RohrEntityInfo, and its ChangedLineSegment collects both cuts.
                var rohrEntityInfosByHandle = new Dictionary<string, RohrEntityInfo>();
                var verbindungsInfos = new List<VerbindungsInfo>();
                foreach (var kreuzungsPunkt in kreuzungsPunkte)
                {
                    if (kreuzungsPunkt.HasRohrnetzEntityOnKreuzungsPunkt == true) continue; //z.B. Wenn der Kreuzungspunkt von einem Armaturenblock belegt ist
                    if (kreuzungsPunkt.KreuzungsRohrSegmentEntities.Count != 2) continue;

                    var kreuzungsRohrSegmentEntity1 = kreuzungsPunkt.KreuzungsRohrSegmentEntities[0].RohrsegmentEntity;
                    var cadLine1 = kreuzungsRohrSegmentEntity1.GetCadObject() as CadLine;
                    if (cadLine1 == null) continue;
                    var handle1 = cadLine1.Handle.ToString();
                    // A pipe already registered at another corner will be cut at both ends, so it
                    // must be twice the cut length. For example, AW needs 0.2 for such a pipe.
                    var verkürzungsLänge1 = rohrEntityInfosByHandle.ContainsKey(handle1) ? zeichenLänge * 2 : zeichenLänge;
                    var lineSegment3d1 = cadLine1.LineSegment3d;
                    var length1 = lineSegment3d1.Length;
                    // The test rejects only lines that are shorter by at least Tolerance. With a
                    // required 0.1, a 0.0995 line passes and a 0.09 line is skipped.
                    if (Math.Abs(length1 - verkürzungsLänge1) >= Tolerance && length1 < verkürzungsLänge1) continue; // Baue einen Bogen nur, wenn der entsprechende Abstand eingehalten werden konnte.

                    var kreuzungsRohrSegmentEntity2 = kreuzungsPunkt.KreuzungsRohrSegmentEntities[1].RohrsegmentEntity;
                    var cadLine2 = kreuzungsRohrSegmentEntity2.GetCadObject() as CadLine;
                    if (cadLine2 == null) continue;
                    var handle2 = cadLine2.Handle.ToString();
                    var verkürzungsLänge2 = rohrEntityInfosByHandle.ContainsKey(handle2) ? zeichenLänge * 2 : zeichenLänge;
                    var lineSegment3d2 = cadLine2.LineSegment3d;
                    var length2 = lineSegment3d2.Length;
                    if (Math.Abs(length2 - verkürzungsLänge2) >= Tolerance && length2 < verkürzungsLänge2) continue; // Baue einen Bogen nur, wenn der entsprechende Abstand eingehalten werden konnte.

                    var normalVector1 = lineSegment3d1.AsVector();
                    var normalVector2 = lineSegment3d2.AsVector();
                    // GetAngleTo gives the unsigned angle between the two direction vectors.
                    // Reversing one line turns 90° into 180° − 90° = 90°, so the direction in
                    // which a line is drawn does not matter.
                    if (Math.Abs(normalVector1.GetAngleTo(normalVector2) - AcceptedAngle) >= Tolerance) continue;

                    // Pipes are registered only after every check has passed, so a skipped corner
                    // never counts toward the doubled length above.
                    RohrEntityInfo rohrEntityInfo1;
                    if (!rohrEntityInfosByHandle.TryGetValue(handle1, out rohrEntityInfo1))
                    {
                        rohrEntityInfo1 = new RohrEntityInfo((CadHandle)handle1, lineSegment3d1);
                        rohrEntityInfosByHandle.Add(handle1, rohrEntityInfo1);
                    }

                    RohrEntityInfo rohrEntityInfo2;
                    if (!rohrEntityInfosByHandle.TryGetValue(handle2, out rohrEntityInfo2))
                    {
                        rohrEntityInfo2 = new RohrEntityInfo((CadHandle)handle2, lineSegment3d2);
                        rohrEntityInfosByHandle.Add(handle2, rohrEntityInfo2);
                    }

                    // Constructing this shortens both RohrEntityInfos at the crossing position
                    // right away, by zeichenLänge each.
                    var verbindungsInfo = new VerbindungsInfo(kreuzungsPunkt.KreuzungsPosition, zeichenLänge, rohrEntityInfo1, rohrEntityInfo2, kreuzungsPunkt.Layer);
                    verbindungsInfos.Add(verbindungsInfo);
                }

                if (_gewerkId == GewerkId.TW || _gewerkId == GewerkId.HZ)
                    ZeichneBögen(verbindungsInfos);
                else if (_gewerkId == GewerkId.AW)
                    ZeichneFasen(verbindungsInfos);
            }
        }

        /// <summary>
        /// True only if the CAD layer maps to a logical layer with a positive FaseLength. The cut
        /// itself still uses the trade's fixed length, not this value.
        /// </summary>
        private bool CanChamfer(string cadLayerId)
        {
            var logicalLayer = LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(cadLayerId);
            if (logicalLayer == null)
                return false;

            return logicalLayer.FaseLength > 0;
        }

        /// <summary>
        /// For each corner, moves the points into the plane spanned by the two lines so that the
        /// bend can be computed as a rotation about Z. It then inserts the block and carries it
        /// back to world space. Corners with no computable angle are skipped and their lines are
        /// not rewritten here.
        /// </summary>
        private void ZeichneBögen(List<VerbindungsInfo> verbindungsInfos)
        {
            foreach (var verbindungsInfo in verbindungsInfos)
            {
                var startPoint1 = verbindungsInfo.RohrEntityInfo1.OriginalLineSegment.StartPoint;
                var endPoint1 = verbindungsInfo.RohrEntityInfo1.OriginalLineSegment.EndPoint;
                var startPoint2 = verbindungsInfo.RohrEntityInfo2.OriginalLineSegment.StartPoint;
                var endPoint2 = verbindungsInfo.RohrEntityInfo2.OriginalLineSegment.EndPoint;
                var connectionPoint = verbindungsInfo.VerbindungsPosition;
                var comparer = new Point3dComparer();
                // The plane points are the far ends of the original lines, that is, whichever
                // endpoint is not the corner.
                var planePoint1 = comparer.Equals(startPoint1, connectionPoint) ? endPoint1 : startPoint1;
                var planePoint2 = comparer.Equals(startPoint2, connectionPoint) ? endPoint2 : startPoint2;

                // After this transform both lines lie in the local XY plane, which the Z-rotation
                // logic in TryGetBendRoatationAngle depends on.
                var matrixWorldToPlaneOfTwoLinesConnectionPoingts = Matrix3d.WorldToPlane(new Plane(planePoint1, connectionPoint, planePoint2));
                startPoint1 = startPoint1.TransformBy(matrixWorldToPlaneOfTwoLinesConnectionPoingts);
                endPoint1 = endPoint1.TransformBy(matrixWorldToPlaneOfTwoLinesConnectionPoingts);
                startPoint2 = startPoint2.TransformBy(matrixWorldToPlaneOfTwoLinesConnectionPoingts);
                endPoint2 = endPoint2.TransformBy(matrixWorldToPlaneOfTwoLinesConnectionPoingts);
                connectionPoint = connectionPoint.TransformBy(matrixWorldToPlaneOfTwoLinesConnectionPoingts);

                // Null when the corner is not an endpoint of one of the lines.
                var zAxisRotationAngle = TryGetBendRoatationAngle(startPoint1, endPoint1, startPoint2, endPoint2, connectionPoint);
                if (zAxisRotationAngle != null)
                {
                    var component = _bauteilRepository.GetComponent(new ComponentId("BOGEN_RUNDUNG"));
                    var logicalLayer = LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(verbindungsInfo.Layer);
                    var cadBlockReference = BauteilLibrary.Instance.GetCadBlockReference(GewerkId.ALL, logicalLayer, component, _drawing, false);
                    // Position and rotation are set in plane coordinates. Premultiplying by the
                    // inverse transform then carries the block into world space.
                    cadBlockReference.Position = connectionPoint;
                    cadBlockReference.LayerID = logicalLayer.CadLayerID;
                    cadBlockReference.RotationZ = zAxisRotationAngle.Value + 90;
                    var matrixPlaneToWorld = matrixWorldToPlaneOfTwoLinesConnectionPoingts.Inverse();
                    cadBlockReference.Matrix = cadBlockReference.Matrix.PreMultiplyBy(matrixPlaneToWorld);

                    // The entity is saved into the block reference before that reference is added
                    // to the drawing, and OnEntityAdded runs only after the add.
                    var entity = BauteilLibrary.Instance.CreateEntity(component, _drawing, _drawing.DrawingInfo.DrawingType, false);
                    entity.Save(cadBlockReference);
                    _drawing.CadObjects.Add(cadBlockReference);
                    entity.OnEntityAdded();

                    // These write each pipe's total recorded cuts, which may include cuts from
                    // other corners on the same pipe.
                    ZeichneVerkürzteLinie(verbindungsInfo.RohrEntityInfo1);
                    ZeichneVerkürzteLinie(verbindungsInfo.RohrEntityInfo2);
                }
            }
        }

        /// <summary>
        /// Joins the two cut ends of each corner with a straight line on the corner's layer.
        /// Corners whose layer cannot chamfer are not drawn, and their lines are not rewritten
        /// here.
        /// </summary>
        private void ZeichneFasen(List<VerbindungsInfo> verbindungsInfos)
        {
            foreach (var verbindungsInfo in verbindungsInfos)
            {
                if (CanChamfer(verbindungsInfo.Layer))
                {
                    var cadLine = new CadLine(verbindungsInfo.ChangedPosition1, verbindungsInfo.ChangedPosition2) {LayerID = verbindungsInfo.Layer};
                    _drawing.CadObjects.Add(cadLine);
                    
                    ZeichneVerkürzteLinie(verbindungsInfo.RohrEntityInfo1);
                    ZeichneVerkürzteLinie(verbindungsInfo.RohrEntityInfo2);
                }
            }
        }

        /// <summary>
        /// Places component symbolId at the corner formed by the pipes attached to the first and
        /// last connection of rohrsegmentEntity. Returns false without drawing if a neighbour is
        /// missing or is not a line, if the extended lines do not intersect, if no angle is found,
        /// or if the first line's layer has no logical layer. The segment and the two pipes are not
        /// modified.
        /// </summary>
        public bool ErsetzeFaseDurchBauteil(RohrsegmentEntity rohrsegmentEntity, string symbolId, double zAxisRotationKorrektur = 0)
        {
            var connections = rohrsegmentEntity.Connections;
            var connectedRohrsegmenteAmAnfang = connections.First().GetConnectedRohre().FirstOrDefault();
            if (connectedRohrsegmenteAmAnfang == null)
            {
                return false;
            }

            var connectedRohrsegmenteAmEnde = connections.Last().GetConnectedRohre().FirstOrDefault();
            if (connectedRohrsegmenteAmEnde == null)
            {
                return false;
            }

            var cadObject1 = connectedRohrsegmenteAmAnfang.GetCadObject() as CadLine;
            if (cadObject1 == null)
                return false;
            var cadObject2 = connectedRohrsegmenteAmEnde.GetCadObject() as CadLine;
            if (cadObject2 == null)
                return false;

            var lineSegmentAnfang = cadObject1.LineSegment3d;
            var lineSegmentEnde = cadObject2.LineSegment3d;
            // Extending both lines recovers the corner point even when the lines stop short of it.
            var schnittPunkt = lineSegmentAnfang.GetVirtualIntersectionWith(lineSegmentEnde);
            if (!schnittPunkt.HasValue)
            {
                return false;
            }
            var verbindungsPosition = schnittPunkt.Value;

            var comparer = new Point3dComparer();
            var startPoint1 = lineSegmentAnfang.StartPoint;
            var endPoint1 = lineSegmentAnfang.EndPoint;
            var startPoint2 = lineSegmentEnde.StartPoint;
            var endPoint2 = lineSegmentEnde.EndPoint;

            var distStartPoint1 = startPoint1.DistanceTo(verbindungsPosition);
            var distEndPoint1 = endPoint1.DistanceTo(verbindungsPosition);
            var distStartPoint2 = startPoint2.DistanceTo(verbindungsPosition);
            var distEndPoint2 = endPoint2.DistanceTo(verbindungsPosition);

            // Reorders each line so that its start is the corner and its end is the far point. For
            // a line from (5,0) to (1,0) with the corner at (0,0), the end becomes (5,0).
            if (distStartPoint1 < distEndPoint1)
                startPoint1 = verbindungsPosition;
            else
            {
                var endpoint = startPoint1;
                startPoint1 = verbindungsPosition;
                endPoint1 = endpoint;
            }

            if (distStartPoint2 < distEndPoint2)
                startPoint2 = verbindungsPosition;
            else
            {
                var endpoint = startPoint2;
                startPoint2 = verbindungsPosition;
                endPoint2 = endpoint;
            }

            // Since both starts now equal the corner, TryGetBendRoatationAngle takes its
            // start-point branch for each line.
            var matrixWorldToPlaneOfTwoLinesConnectionPoingts = Matrix3d.WorldToPlane(new Plane(endPoint1, verbindungsPosition, endPoint2));
            startPoint1 = startPoint1.TransformBy(matrixWorldToPlaneOfTwoLinesConnectionPoingts);
            endPoint1 = endPoint1.TransformBy(matrixWorldToPlaneOfTwoLinesConnectionPoingts);
            startPoint2 = startPoint2.TransformBy(matrixWorldToPlaneOfTwoLinesConnectionPoingts);
            endPoint2 = endPoint2.TransformBy(matrixWorldToPlaneOfTwoLinesConnectionPoingts);
            verbindungsPosition = verbindungsPosition.TransformBy(matrixWorldToPlaneOfTwoLinesConnectionPoingts);

            var zAxisRotationAngle = TryGetBendRoatationAngle(startPoint1, endPoint1, startPoint2, endPoint2, verbindungsPosition);
            if (zAxisRotationAngle == null)
            {
                return false;
            }
            var component = _bauteilRepository.GetComponent(new ComponentId(symbolId));
            // The first pipe's CAD layer id serves both for the logical layer lookup and as the
            // block's layer.
            var handle = cadObject1.LayerID;
            var logicalLayer = LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(handle);
            if (logicalLayer == null)
                return false;
            var cadBlockReference = BauteilLibrary.Instance.GetCadBlockReference(GewerkId.ALL, logicalLayer, component, _drawing, false);

            cadBlockReference.Position = verbindungsPosition;
            cadBlockReference.LayerID = handle;
            var matrixPlaneToWorld = matrixWorldToPlaneOfTwoLinesConnectionPoingts.Inverse();
            cadBlockReference.Matrix = cadBlockReference.Matrix.PreMultiplyBy(matrixPlaneToWorld);
            // The caller's correction is added in degrees on top of the computed angle and the
            // fixed 90.
            cadBlockReference.RotationZ = zAxisRotationAngle.Value + zAxisRotationKorrektur + 90;
            var langBauteileEntity = BauteilLibrary.Instance.CreateEntity(component, _drawing, _drawing.DrawingInfo.DrawingType, false);
            langBauteileEntity.Save(cadBlockReference);
            _drawing.CadObjects.Add(cadBlockReference);
            langBauteileEntity.OnEntityAdded();

            return true;
        }

        /// <summary>
        /// Writes a pipe's accumulated ChangedLineSegment back to its CAD line, or erases the line
        /// when under 0.01 remains. IsErased stops a second corner on the same pipe from touching a
        /// handle that is already erased.
        /// </summary>
        private void ZeichneVerkürzteLinie(RohrEntityInfo verbindungsInfoRohrEntityInfo)
        {
            if (verbindungsInfoRohrEntityInfo.IsErased)
                return;

            var cadGraphicObject = _drawing.TryGetCadObjects(new List<CadHandle> {verbindungsInfoRohrEntityInfo.Handle}).SingleOrDefault();
            if (cadGraphicObject == null)
                return;
            var cadline = cadGraphicObject as CadLine;
            if (cadline == null)
                return;
            if (verbindungsInfoRohrEntityInfo.IsZeroLine())
            {
                _drawing.CadObjects.Erase(verbindungsInfoRohrEntityInfo.Handle);
                verbindungsInfoRohrEntityInfo.MarkAsErased();
            }
            else
            {
                cadline.StartPoint = verbindungsInfoRohrEntityInfo.ChangedLineSegment.StartPoint;
                cadline.EndPoint = verbindungsInfoRohrEntityInfo.ChangedLineSegment.EndPoint;
                _drawing.CadObjects.Update(cadline);
            }
        }

        /// <summary>
        /// Maps the given trade's logical layers to their CAD layer ids.
        /// </summary>
        private IEnumerable<string> GetZuErfassendeLayerAktivesGewerk(GewerkId gewerkId)
        {
            return LogicalLayers.Instance.GetGewerkSpecificLayers(gewerkId).Select(l => l.CadLayerID).ToArray();
        }

        /// <summary>
        /// Builds unit vectors pointing from the corner along each line and returns null if the
        /// corner is not an endpoint of both. It returns, in degrees, the angle of their sum
        /// measured to the X axis about −Z, minus 45. For example, legs along +X and +Y sum to
        /// (1,1,0), which gives 45° and so 0.
        /// </summary>
        private double? TryGetBendRoatationAngle(Point3d startPoint1, Point3d endPoint1, Point3d startPoint2, Point3d endPoint2, Point3d connectionPoint)
        {
            var comparer = new Point3dComparer();
            Vector3d vector1;
            if (comparer.Equals(startPoint1, connectionPoint))
                vector1 = (endPoint1 - startPoint1).GetNormal();
            else if (comparer.Equals(endPoint1, connectionPoint))
                vector1 = -(endPoint1 - startPoint1).GetNormal();
            else return null;

            Vector3d vector2;
            if (comparer.Equals(startPoint2, connectionPoint))
                vector2 = (endPoint2 - startPoint2).GetNormal();
            else if (comparer.Equals(endPoint2, connectionPoint))
                vector2 = -(endPoint2 - startPoint2).GetNormal();
            else return null;

            // For a right angle, the sum of the two unit vectors is the bisector, 45° from each
            // leg.
            var vector3 = new Vector3d(vector1.X + vector2.X, vector1.Y + vector2.Y, vector1.Z + vector2.Z);
            var z = vector3.GetAngleTo(Vector3d.XAxis, -Vector3d.ZAxis);
            var rotationAngleZAxis = z * (180 / Math.PI) - 45;

            return rotationAngleZAxis;
        }
    }
}
