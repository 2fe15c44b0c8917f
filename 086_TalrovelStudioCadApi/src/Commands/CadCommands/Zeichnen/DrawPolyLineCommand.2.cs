/*
 * Builds a polyline from the full geometric point list in order, applies layer appearance, adds it
 * to the result owner space and redraws.
 */
using System;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Entities;
using Talrovel.Studio.CadApi;
using VectorDraw.Geometry;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen
{
    [CommandRegistration("_pl", new Type[] { })]
    public class DrawPolyLineCommand : CadApiCommand
    {
        #region Public Methods

        public override void ExecuteNonInteractive()
        {
            // Fewer than two points leave the drawing unchanged, because a single point cannot
            // form a segment.
            if (this.GeometricPoints.Count > 1)
            {
                VPolyline tmpPolyline = new VPolyline(this.GeometricPoints);
                this.ActiveDrawing.Editor.Appearance.AddToLayer(tmpPolyline, CADAppearance.REQUIRED, CADAppearance.USE_LAYER, CADAppearance.USE_LAYER, CADAppearance.REQUIRED, CADAppearance.REQUIRED);
                this.ActiveDrawing.AddEntity(tmpPolyline, this.ResultObjectOwnerSpace);
                this.ActiveDrawing.Core.Refresh();
            }
        }

        #endregion Public Methods
    }
}
