/*
 * Appends a point entity built from the first geometric point, bound to the active layout, then
 * redraws. With no points, nothing happens.
 */
using System;
using System.Linq;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Entities;
using Talrovel.Studio.CadApi;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen
{
    [CommandRegistration("_point", new Type[] { })]
    public class DrawPointCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            if (this.GeometricPoints.Count > 0)
            {
                VPoint tmpPoint = new VPoint(this.GeometricPoints[0]);
                tmpPoint.Layout = this.ActiveDrawing.Core.ActiveLayout;
                this.ActiveDrawing.Core.Document.Append(tmpPoint);
                this.ActiveDrawing.Core.Refresh();
            }
        }
    }
}
