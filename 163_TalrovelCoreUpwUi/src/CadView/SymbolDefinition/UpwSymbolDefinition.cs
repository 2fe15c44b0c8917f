/*
 * Collects the geometry of one component's symbol as VectorDraw figures tied to VdDocument,
 * together with named connection points, while a symbol block is being defined. The Add methods
 * append figures in call order to Curves. Name starts as the component id, and it and the symbol
 * type can be changed later through their setters.
 */
using System;
using System.Collections.Generic;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using Talrovel.Core.Upw.Ui.CadView.Services;
using Talrovel.Core.Upw.Ui.Contracts;

namespace Talrovel.Core.Upw.Ui.CadView.SymbolDefinition
{
    internal class UpwSymbolDefinition : IUpwSymbolDefinition
    {
        private readonly Dictionary<string, Point3D> _connections = new Dictionary<string, Point3D>();
        private readonly List<vdFigure> _curves = new List<vdFigure>();

        public UpwSymbolDefinition(string componentId, SymbolKind symbolKind, vdDocument vdDocument)
        {
            SymbolKind = symbolKind;
            VdDocument = vdDocument;
            ComponentId = componentId;
            // The name stays equal to the component id until SetComponentName is called.
            Name = ComponentId;
        }

        public string ComponentId { get; }

        public IReadOnlyDictionary<string, Point3D> Connections => _connections;

        public IEnumerable<vdFigure> Curves => _curves;

        public string Name { get; private set; }

        public UpwSymbolType UpwSymbolType { get; private set; } = UpwSymbolType.UpwComponent;

        public SymbolKind SymbolKind { get; }

        public vdDocument VdDocument { get; }

        public void AddArc(Point3D insertionPoint, double radius, double startAngle, double endAngle)
        {
            // Equal radii make this a circular arc; the angles are passed on unchanged with no
            // rotation.
            _curves.Add(new vdEllipse(VdDocument, insertionPoint.ToVDrawPoint(), radius, radius, 0d, startAngle,
                endAngle));
        }

        public void AddCircle(Point3D insertionPoint, double width, double heigth)
        {
            // The insertion point is a corner of the bounding box, not the centre: (0,0) with
            // width 4 and height 2 gives centre (2,1) and radii 2 and 1. A negative size moves the
            // centre to the other side, while Math.Abs keeps the radii positive. The Z value is
            // not used.
            var middlePoint = new gPoint(insertionPoint.X + width / 2, insertionPoint.Y + heigth / 2);
            var radiusX = Math.Abs(width) / 2;
            var radiusY = Math.Abs(heigth) / 2;
            _curves.Add(new vdEllipse(VdDocument, middlePoint, radiusX, radiusY, 0d, 0d, 2 * Math.PI));
        }

        public void AddConnection(string id, Point3D point)
        {
            // Dictionary.Add throws ArgumentException when the id is already present.
            _connections.Add(id, point);
        }

        public void AddLine(Point3D startpoint, Point3D endPoint)
        {
            _curves.Add(new vdLine(VdDocument, startpoint.ToVDrawPoint(), endPoint.ToVDrawPoint()));
        }

        public void AddRectangle(Point3D insertionPoint, double width, double heigth)
        {
            _curves.Add(new vdRect(VdDocument, insertionPoint.ToVDrawPoint(), width, heigth, 0d));
        }

        public void AddSolid(Point3D[] points)
        {
            var curves = new vdCurves();
            var first = true;
            gPoint start = new gPoint();
            // Consecutive points are joined, so n points give n−1 lines; the last point is not
            // joined back to the first here, and fewer than two points leave the outline empty.
            foreach (var p in points)
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    curves.AddItem(new vdLine(start, p.ToVDrawPoint()));
                }

                start = p.ToVDrawPoint();
            }

            var polyCurves = new vdPolyCurves();
            polyCurves.AddItem(curves);
            // The outline is added as a hatch filled in black.
            _curves.Add(new vdPolyhatch(VdDocument, polyCurves, new vdColor(System.Drawing.Color.Black), true));
        }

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
