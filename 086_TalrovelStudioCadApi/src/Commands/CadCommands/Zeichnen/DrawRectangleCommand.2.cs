/*
 * Draws an axis-aligned rectangle from two opposite corners as a five-vertex polyline, applies
 * layer appearance, adds it to the result owner space and redraws.
 */
using System;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Entities;
using VectorDraw.Geometry;
using Talrovel.Studio.CadApi;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen
{
    [CommandRegistration("_rect", new Type[] { })]
    public class DrawRectangleCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            if (this.GeometricPoints.Count > 1)
            {
                // The two missing corners swap the coordinates of the given ones: corners (0,0)
                // and (4,3) yield (0,3) and (4,0). The z values come from the first and the second
                // point respectively.
                VPoint tmpPt3 = new VPoint(this.GeometricPoints[0].x, this.GeometricPoints[1].y, this.GeometricPoints[0].z);
                VPoint tmpPt4 = new VPoint(this.GeometricPoints[1].x, this.GeometricPoints[0].y, this.GeometricPoints[1].z);
                VPolyline tmpPolyline = new VPolyline();
                // The vertex order is first corner, (x0,y1), second corner, (x1,y0), then back to
                // the first, so the outline closes by repeating the start vertex.
                tmpPolyline.AddVertex(this.GeometricPoints[0]);
                tmpPolyline.AddVertex(tmpPt3);
                tmpPolyline.AddVertex(this.GeometricPoints[1]);
                tmpPolyline.AddVertex(tmpPt4);
                tmpPolyline.AddVertex(this.GeometricPoints[0]);
                this.ActiveDrawing.Editor.Appearance.AddToLayer(tmpPolyline, CADAppearance.REQUIRED, CADAppearance.USE_LAYER, CADAppearance.USE_LAYER, CADAppearance.REQUIRED, CADAppearance.REQUIRED);
                this.ActiveDrawing.AddEntity(tmpPolyline, this.ResultObjectOwnerSpace);
                this.ActiveDrawing.Core.Refresh();
            }
        }
    }
}
