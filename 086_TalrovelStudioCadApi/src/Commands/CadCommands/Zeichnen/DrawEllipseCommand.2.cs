/*
 * Creates an ellipse from a center and two points that set its two radii. It is added only when
 * the entity reports itself valid.
 */
using System;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Entities;
using Talrovel.Studio.CadApi;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen
{
    [CommandRegistration("_ellipse", new Type[] { })]
    public class DrawEllipseCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            if (this.GeometricPoints.Count > 2)
            {
                // Both radii are measured from the first point, so (0,0), (4,0) and (0,2) give 4
                // and 2. Further points are ignored, and a default VPoint and angle 0.0 are
                // passed.
                VEllipse tmpEllipse = new VEllipse(this.GeometricPoints[0], this.GeometricPoints[1].Dist(this.GeometricPoints[0]), this.GeometricPoints[2].Dist(this.GeometricPoints[0]), new VPoint(), 0.0);
                // When IsValid is false, nothing is added.
                if (tmpEllipse.IsValid == true)
                {
                    this.ActiveDrawing.Editor.Appearance.AddToLayer(tmpEllipse, CADAppearance.REQUIRED, CADAppearance.USE_LAYER, CADAppearance.USE_LAYER, CADAppearance.REQUIRED, CADAppearance.REQUIRED);
                    this.ActiveDrawing.AddEntity(tmpEllipse, this.ResultObjectOwnerSpace);
                    this.ActiveDrawing.Core.Refresh();
                }
            }
        }
    }
}
