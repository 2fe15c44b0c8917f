/*
 * Creates a circle from a center point and a point on its edge. It applies layer appearance, adds
 * the circle to the result owner space and redraws.
 */
using System;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Entities;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.Elements.BusyControl;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen
{
    [CommandRegistration("_circle", new Type[] { })]
    public class DrawCircleCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            if (this.GeometricPoints.Count == 2)
            {
                // The first point is the center, and its distance to the second is the radius:
                // (0,0) and (3,4) give radius 5. Exactly two points are required.
                VCircle tmpCircle = new VCircle(this.GeometricPoints[0], this.GeometricPoints[0].Dist(this.GeometricPoints[1]));
                this.ActiveDrawing.Editor.Appearance.AddToLayer(tmpCircle, CADAppearance.REQUIRED, CADAppearance.USE_LAYER, CADAppearance.USE_LAYER, CADAppearance.REQUIRED, CADAppearance.REQUIRED);
                this.ActiveDrawing.AddEntity(tmpCircle, this.ResultObjectOwnerSpace);
                this.ActiveDrawing.Core.Refresh();
            }
        }
    }
}
