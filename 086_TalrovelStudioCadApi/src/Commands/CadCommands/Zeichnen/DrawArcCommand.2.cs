/*
 * Creates an arc through three geometric points. It applies layer appearance through AddToLayer,
 * adds the arc to the result owner space and redraws.
 */
using System;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Entities;
using Talrovel.Studio.CadApi;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen
{
    [CommandRegistration("_arc", new Type[] { })]
    public class DrawArcCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            // Any other point count, fewer or more than three, leaves the drawing unchanged.
            if (this.GeometricPoints.Count == 3)
            {
                VArc tmpArc = new VArc(this.GeometricPoints[0], this.GeometricPoints[1], this.GeometricPoints[2]);
                this.ActiveDrawing.Editor.Appearance.AddToLayer(tmpArc, CADAppearance.REQUIRED, CADAppearance.USE_LAYER, CADAppearance.USE_LAYER, CADAppearance.REQUIRED, CADAppearance.REQUIRED);
                this.ActiveDrawing.AddEntity(tmpArc, this.ResultObjectOwnerSpace);
                this.ActiveDrawing.Core.Refresh();
            }
        }
    }
}
