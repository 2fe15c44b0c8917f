/*
 * Creates a VXLine through the first geometric point along the vector to the second, then adds it
 * with layer appearance.
 */
using System;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Entities;
using Talrovel.Studio.CadApi;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen
{
    [CommandRegistration("_XLine", new Type[] { })]
    public class DrawRayInfiniteCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            if (this.GeometricPoints.Count >= 2)
            {
                // The direction is the second point minus the first: (2,0) and (2,5) give (0,5).
                // At least two points are needed.
                VXLine tmpRay = new VXLine(this.GeometricPoints[0], this.GeometricPoints[1] - this.GeometricPoints[0]);
                this.ActiveDrawing.Editor.Appearance.AddToLayer(tmpRay, CADAppearance.REQUIRED, CADAppearance.USE_LAYER, CADAppearance.USE_LAYER, CADAppearance.REQUIRED, CADAppearance.REQUIRED);
                this.ActiveDrawing.AddEntity(tmpRay, this.ResultObjectOwnerSpace);
                this.ActiveDrawing.Core.Refresh();
            }
        }
    }
}
