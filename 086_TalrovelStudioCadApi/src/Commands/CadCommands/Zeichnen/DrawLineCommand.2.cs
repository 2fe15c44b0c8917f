/*
 * Draws one line between the first two geometric points, with layer appearance applied, then
 * redraws.
 */
using System;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Entities;
using Talrovel.Studio.CadApi;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen
{
    [CommandRegistration("_line", new Type[] { })]
    public class DrawLineCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            // At least two points are needed; any beyond the second are ignored, so three points
            // still give one segment.
            if (this.GeometricPoints.Count > 1)
            {
                VLine tmpLine = new VLine(this.GeometricPoints[0], this.GeometricPoints[1]);
                this.ActiveDrawing.Editor.Appearance.AddToLayer(tmpLine, CADAppearance.REQUIRED, CADAppearance.USE_LAYER, CADAppearance.USE_LAYER, CADAppearance.REQUIRED, CADAppearance.REQUIRED);
                this.ActiveDrawing.AddEntity(tmpLine, this.ResultObjectOwnerSpace);
                this.ActiveDrawing.Core.Refresh();
            }
        }
    }
}
