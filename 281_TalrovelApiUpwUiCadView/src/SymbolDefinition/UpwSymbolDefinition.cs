/*
 * Collects the geometry and named connection points of one symbol as VectorDraw figures tied to
 * one document. Each Add method appends one figure to the curve list, and AddConnection records a
 * point under an id. TryMatchAllConnectionService later copies the curves into a block and matches
 * the connections against a component. Name starts as the component id and can be changed, the
 * symbol type starts as Unknown, and HasPolyFace turns true once a 3D object is added.
 */
using System.Collections.Generic;
using Talrovel.Api.Upw.Ui.Contracts;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using Talrovel.Api.Upw.Ui.CadView.Services;
using System.Drawing;
using System;

namespace Talrovel.Api.Upw.Ui.CadView.SymbolDefinition
{
    internal class UpwSymbolDefinition : IUpwSymbolDefinition
    {
        private readonly Dictionary<string, Point3D> _connections;
        private readonly List<vdFigure> _curves;

        public UpwSymbolDefinition(string componentId, SymbolKind symbolKind, vdDocument vdDocument)
        {
            SymbolKind = symbolKind;
            VdDocument = vdDocument;
            ComponentId = componentId;
            Name = ComponentId;
            _curves = new List<vdFigure>();
            _connections = new Dictionary<string, Point3D>();
        }

        /// <summary>
        /// Exposed read-only; the placement service takes the first entry as the block origin.
        /// </summary>
        public IReadOnlyDictionary<string, Point3D> Connections => _connections;
        public IEnumerable<vdFigure> Curves => _curves;
        public string Name { get; private set; }
        public bool HasPolyFace { get; private set; }
        /// <summary>
        /// While Unknown, the placement service will not build a new block for this symbol.
        /// </summary>
        public UpwSymbolType UpwSymbolType { get; private set; } = UpwSymbolType.Unknown;
        public vdDocument VdDocument { get; }
        public string ComponentId { get; }
        public SymbolKind SymbolKind { get; }

        /// <summary>
        /// Circular arc drawn as an ellipse with equal radii and no rotation; the angles are passed
        /// to VectorDraw unchanged.
        /// </summary>
        public void AddArc(Point3D insertionPoint, double radius, double startAngle, double endAngle)
        {
            _curves.Add(new vdEllipse(VdDocument, insertionPoint.ToVDrawPoint(), radius, radius, 0, startAngle, endAngle));
        }

        public void AddCircle(Point3D insertionPoint, double width, double heigth)
        {
            // insertionPoint is a corner of the bounding box, so the center is the corner plus
            // half the size, and its Z is dropped. Example: corner (0,0), width 4, height -2 gives
            // center (2,-1) and radii 2 and 1, since the radii use absolute values while the
            // center keeps the sign.
            var vdCenter = new gPoint(insertionPoint.X + width / 2, insertionPoint.Y + heigth / 2);
            double widthRadius = Math.Abs(width) / 2;
            double heigthRadius = Math.Abs(heigth) / 2;

            // The sweep runs from 0 to 2π, a full ellipse.
            _curves.Add(new vdEllipse(VdDocument, vdCenter, widthRadius, heigthRadius, 0, 0, 6.283185307179586));
        }

        public void AddConnection(string id, Point3D point)
        {
            // Dictionary.Add throws on a repeated id.
            _connections.Add(id, point);
        }

        public void AddLine(Point3D startpoint, Point3D endPoint)
        {
            _curves.Add(new vdLine(VdDocument, startpoint.ToVDrawPoint(), endPoint.ToVDrawPoint()));
        }

        public void AddRectangle(Point3D insertionPoint, double width, double heigth)
        {
            _curves.Add(new vdRect(VdDocument, insertionPoint.ToVDrawPoint(), width, heigth, 0));
        }

        /// <summary>
        /// n points give n-1 lines joining consecutive points. The last point is not joined back to
        /// the first, and fewer than two points leave the curve set empty.
        /// </summary>
        public void AddSolid(Point3D[] points)
        {
            var vdCurves = new vdCurves();

            bool first = true;
            var lastPoint = new gPoint();

            // VectorDraw needs the polyhatch lines in a separate set of curves.
            // So we loop over the points and add lines to the curves to create these lines.
            foreach (Point3D point in points)
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    vdCurves.AddItem(new vdLine(lastPoint, point.ToVDrawPoint()));
                }

                lastPoint = point.ToVDrawPoint();
            }

            // The polyhatch takes its boundaries as a list of curve sets; here there is a single
            // set.
            var polyhatchList = new vdPolyCurves();
            polyhatchList.AddItem(vdCurves);

            // Finally used the set of curves to create the polyhatch (used to draw solid surfaces).
            _curves.Add(new vdPolyhatch(VdDocument, polyhatchList, new vdColor(Color.Black), true));
        }

        public void Add3DObject(Point3D insertionPt, Point3D[] vertexList, int[] faceList, double rotation, Point3D XYZscales, System.Windows.Media.Media3D.Vector3D extrusionVector)
        {
            // Add 3DSolid (like a box) to the vdInsert block.
            var blockPolyface = new vdPolyface(VdDocument);

            foreach (Point3D p in vertexList)
            {
                blockPolyface.VertexList.Add(p.ToVDrawPoint());
            }

            foreach (int f in faceList)
            {
                blockPolyface.FaceList.Add(f);
            }

            // Set the color of the polyface.
            blockPolyface.PenColor.ByBlock = true;
            blockPolyface.Update();

            // Create a block for the vdInsert.
            var block = new vdBlock();
            // Uses Name as it is at call time, so a later SetComponentName does not rename this
            // block.
            block.Name = "3DObj_PolyfaceBlk_" + Name;

            block.Entities.Add(blockPolyface);

            var vdInsert = new vdInsert(VdDocument, block, new gPoint(0 + insertionPt.X, 0 + insertionPt.Y, 0 + insertionPt.Z), rotation, XYZscales.X, XYZscales.Y, XYZscales.Z)
            {
                ExtrusionVector = new Vector(extrusionVector.X, extrusionVector.Y, extrusionVector.Z)
            };

            _curves.Add(vdInsert);

            // Stays true once set; nothing here resets it.
            HasPolyFace = true;
        }

        /// <summary>
        /// Only Name changes; ComponentId, which the placement service uses to find the block,
        /// stays the same.
        /// </summary>
        public void SetComponentName(string name)
        {
            Name = name;
        }

        public void SetUpwSymbolType(UpwSymbolType upwSymbolType)
        {
            UpwSymbolType = upwSymbolType;
        }
    }
}
