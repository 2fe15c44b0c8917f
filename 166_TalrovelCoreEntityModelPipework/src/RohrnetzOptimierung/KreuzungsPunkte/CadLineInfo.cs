/*
 * Orders lines that meet at one point by direction, and records the pipe segments attached at a
 * crossing position. CadLineInfos collects handles through AddCadLine. CreateInfos then resolves
 * each handle to a line, finds the point all lines share, orients every line away from that point
 * and sorts the lines by an angle measured about the negative Z axis. The reference direction for
 * that angle is the line closest to the world Y axis, so CreateInfos must run after all handles
 * are added, and each CadLineInfo needs SetVector before SetUcsYAxis. KreuzungsPunkt is a separate
 * container that pairs pipe segment entities with the connection they use at a crossing position.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.KreuzungsPunkte
{
    /// <summary>
    /// Holds derived direction data for one line; the properties keep their defaults until
    /// SetVector and SetUcsYAxis run.
    /// </summary>
    class CadLineInfo
    {
        public CadLineInfo(CadLine cadLine)
        {
            Cadline = cadLine;
        }

        public LineSegment3d LineSegment3D { get; private set; }

        public CadLine Cadline { get; }
        
        public Vector3d Vector { get; private set; }

        /// <summary>
        /// Unsigned angle in degrees between the oriented vector and the world Y axis, from 0 to
        /// 180, so it does not tell left from right.
        /// </summary>
        public double AngleToYAxis { get; private set; }

        /// <summary>
        /// Angle in degrees from the reference vector to this vector, measured about the negative Z
        /// axis, so it spans a full turn and grows clockwise when the XY plane is seen from above.
        /// </summary>
        public double AngleRelativToUcsYAxis { get; private set; }

        /// <summary>
        /// The segment is oriented to start at the shared point, so every vector points outward and
        /// the angles of different lines can be compared. The point comparer is used here, so a shared
        /// point that differs slightly from the start point still counts as the start point.
        /// </summary>
        public void SetVector(Point3d sharedPoint)
        {
            if (new Point3dComparer().Equals(sharedPoint, Cadline.StartPoint))
            {
                LineSegment3D = new LineSegment3d(Cadline.StartPoint, Cadline.EndPoint);
            }
            else
            {
                LineSegment3D = new LineSegment3d(Cadline.EndPoint, Cadline.StartPoint);
            }
            Vector = LineSegment3D.AsVector();

            // For example, a vector (1,0,0) gives 90, and so does (-1,0,0).
            AngleToYAxis = System.Math.Abs(Talrovel.Core.CadApi.CadMath.RadToDeg(Vector3d.YAxis.GetAngleTo(Vector)));
        }

        public void SetUcsYAxis(Vector3d ucsYAxis)
        {
            // Passing -Z as the reference axis makes the angle directional: with the reference
            // along +Y, a vector along +X yields 90 and one along -X yields 270.
            AngleRelativToUcsYAxis = System.Math.Abs(Talrovel.Core.CadApi.CadMath.RadToDeg(ucsYAxis.GetAngleTo(Vector, -Vector3d.ZAxis)));
        }

        /// <summary>
        /// Draws the vector from the world origin rather than from the shared point: a red line, a
        /// red circle of radius 1 at its tip, and the given index as text of height 0.175.
        /// </summary>
        public void ShowVector(IDrawing cadDocument, int index)
        {
            var endPoint = new Point3d(Vector.X, Vector.Y, Vector.Z);
            var line = new CadLine(Point3d.Origin, endPoint);
            line.Format = new Talrovel.Core.CadApi.GraphicPrimitives.CadFormat(Talrovel.Core.CadApi.CadFormat.CadColors.Red);
            var circle = new CadCircle(endPoint, 1)
            {
                Format = new Talrovel.Core.CadApi.GraphicPrimitives.CadFormat(Talrovel.Core.CadApi.CadFormat.CadColors.Red)
            };
            cadDocument.CadObjects.Add(line,true);
            cadDocument.CadObjects.Add(circle, true);
            cadDocument.CadObjects.Add(new CadText(index.ToString(),endPoint, 0.175),true);
        }
    }

    /// <summary>
    /// Gathers lines that meet at one point; Infos is filled only when CreateInfos runs, and at the
    /// end of that call it is replaced by a sorted list.
    /// </summary>
    class CadLineInfos
    {
        private readonly List<CadHandle> _cadLineHandles;
        private CadLine _firstCadLine;
        private Point3d _sharedPoint;
        private readonly Point3dComparer _pointComparer = new Point3dComparer();

        public CadLineInfos()
        {
            Infos = new List<CadLineInfo>();
            _cadLineHandles = new List<CadHandle>();
        }

        public List<CadLineInfo> Infos { get; private set; }

        public void AddCadLine(CadHandle cadHandle)
        {
            _cadLineHandles.Add(cadHandle);
        }

        /// <summary>
        /// The order is fixed because orienting the vectors needs the shared point, and picking the
        /// reference direction and sorting need the vectors.
        /// </summary>
        public void CreateInfos(IDrawing cadDocument)
        {
            FindSharedPoint(cadDocument);
            SetVectors();
            SortByAngleToUcs();
        }

        private void FindSharedPoint(IDrawing cadDocument)
        {
            foreach (var cadHandle in _cadLineHandles)
            {
                var cadLine = cadDocument.CadObjects.TryGetCadObject(cadHandle) as CadLine;

                // The first line is only remembered, because the shared point can be fixed only
                // once a second line is seen.
                if (!Infos.Any())
                {
                    _firstCadLine = cadLine;
                }
                else if (Infos.Count == 1)
                {
                    // The four endpoint pairings are tried in this order and the first match wins;
                    // the stored point comes from the second line, so it may differ from the first
                    // line's endpoint by up to the comparer's tolerance.
                    if (_pointComparer.Equals(cadLine.EndPoint, _firstCadLine.EndPoint))
                    {
                        _sharedPoint = cadLine.EndPoint;
                    }
                    else if (_pointComparer.Equals(cadLine.EndPoint, _firstCadLine.StartPoint))
                    {
                        _sharedPoint = cadLine.EndPoint;
                    }
                    else if (_pointComparer.Equals(cadLine.StartPoint, _firstCadLine.StartPoint))
                    {
                        _sharedPoint = cadLine.StartPoint;
                    }
                    else if(_pointComparer.Equals(cadLine.StartPoint, _firstCadLine.EndPoint))
                    {
                        _sharedPoint = cadLine.StartPoint;
                    }
                    else
                    {
                        throw new System.Exception("KreuzungsPunktQuickFix: Linien haben keinen gemeinsammen Verbindungspunkt");
                    }
                }
                else
                {
                    // Every later line must have one endpoint at the shared point found from the
                    // first two lines, or the whole call throws.
                    if (!_pointComparer.Equals(cadLine.EndPoint, _sharedPoint) && !_pointComparer.Equals(cadLine.StartPoint, _sharedPoint))
                    {
                        throw new System.Exception("KreuzungsPunktQuickFix: Linien haben keinen gemeinsammen Verbindungspunkt");
                    }
                }

                Infos.Add(new CadLineInfo(cadLine));
            }
        }

        private void SetVectors()
        {
            foreach (var info in Infos)
            {
                info.SetVector(_sharedPoint);
            }
        }

        private void SortByAngleToUcs()
        {
            // The line closest in direction to the world Y axis becomes the reference, gets
            // relative angle 0 and comes first. Example: outward vectors north, east and west give
            // Y angles 0, 90 and 90. North is the reference, the relative angles are 0, 90 and
            // 270, and the order is north, east, west.
            var firstItem = Infos.OrderBy(i => i.AngleToYAxis).First();
            foreach (var info in Infos)
            {
                info.SetUcsYAxis(firstItem.Vector);
            }

            // ToList builds a new list, so anyone holding the former Infos list keeps the unsorted
            // order.
            Infos = Infos.OrderBy(i => i.AngleRelativToUcsYAxis).ToList();
        }
    }

    /// <summary>
    /// A crossing position on a layer plus the pipe segments that meet there;
    /// HasRohrnetzEntityOnKreuzungsPunkt is a settable flag that nothing in this class sets.
    /// </summary>
    public class KreuzungsPunkt
    {
        public KreuzungsPunkt(Point3d kreuzungsPosition, string layer)
        {
            KreuzungsPosition = kreuzungsPosition;
            Layer = layer;
            KreuzungsRohrSegmentEntities = new List<KreuzungsRohrSegmentEntity>();
        }

        public List<KreuzungsRohrSegmentEntity> KreuzungsRohrSegmentEntities { get; }

        public Point3d KreuzungsPosition { get; }

        public bool HasRohrnetzEntityOnKreuzungsPunkt { get; set; }

        public string Layer { get; }

        public void AddRohrSegmentEntity(RohrsegmentEntity rohrsegmentEntity, CadEntityConnection entityConnection)
        {
            var newEntity = new KreuzungsRohrSegmentEntity(rohrsegmentEntity, entityConnection);
            KreuzungsRohrSegmentEntities.Add(newEntity);
        }

        public class KreuzungsRohrSegmentEntity
        {
            /// <summary>
            /// The private constructor only stores the connection; the public one chains to it and
            /// then sets the segment.
            /// </summary>
            private KreuzungsRohrSegmentEntity(CadEntityConnection kreuzungsConnection)
            {
                KreuzungsConnection = kreuzungsConnection;
            }
            public KreuzungsRohrSegmentEntity(RohrsegmentEntity rohrsegmentEntity, CadEntityConnection kreuzungsConnection) :this(kreuzungsConnection)
            {
                RohrsegmentEntity = rohrsegmentEntity;
            }

            public RohrsegmentEntity RohrsegmentEntity { get; }
            public CadEntityConnection KreuzungsConnection { get; }
        }
    }
}
