/*
 * Creates a spline from the whole geometric point list, applies layer appearance, adds it to the
 * result owner space and redraws.
 */
using System;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Entities;
using Talrovel.Studio.CadApi;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen
{
    [CommandRegistration("_spline", new Type[] { })]
    public class DrawSplineCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            // At least four points are needed; with three or fewer, the command does nothing.
            if (this.GeometricPoints.Count > 3)
            {
                VSpline tmpSpline = new VSpline(this.GeometricPoints);
                this.ActiveDrawing.Editor.Appearance.AddToLayer(tmpSpline, CADAppearance.REQUIRED, CADAppearance.USE_LAYER, CADAppearance.USE_LAYER, CADAppearance.REQUIRED, CADAppearance.REQUIRED);
                this.ActiveDrawing.AddEntity(tmpSpline, this.ResultObjectOwnerSpace);
                this.ActiveDrawing.Core.Refresh();
            }
        }
    }
}
