/*
 * Creates a circle from the two end points of a diameter, then applies layer appearance, adds the
 * circle to the result owner space and redraws.
 */
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using Talrovel.Studio.Engine.CommandModel;
using System;
using Talrovel.Studio.CadApi.Entities;
using Talrovel.Studio.CadApi;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen
{
    [CommandRegistration("_circleDiam", new Type[] { })]
    public class DrawCircleDiamCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            if (this.GeometricPoints.Count == 2)
            {
                // The center is the component-wise midpoint and the radius is half the distance
                // between the points. For (0,0,0) and (6,8,0), the center is (3,4,0) and the
                // radius 5.
                VPoint tmpPt3 = new VPoint((this.GeometricPoints[0].x + this.GeometricPoints[1].x) / 2, (this.GeometricPoints[0].y + this.GeometricPoints[1].y) / 2, (this.GeometricPoints[0].z + this.GeometricPoints[1].z) / 2);
                VCircle tmpCircle = new VCircle(tmpPt3, this.GeometricPoints[0].Dist(this.GeometricPoints[1]) / 2);
                this.ActiveDrawing.Editor.Appearance.AddToLayer(tmpCircle, CADAppearance.REQUIRED, CADAppearance.USE_LAYER, CADAppearance.USE_LAYER, CADAppearance.REQUIRED, CADAppearance.REQUIRED);
                this.ActiveDrawing.AddEntity(tmpCircle, this.ResultObjectOwnerSpace);
                this.ActiveDrawing.Core.Refresh();
            }
        }
    }
}
