/*
 * Builds one line from the first two geometric points, the same way the single line command does.
 */
using System;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Entities;
using Talrovel.Studio.CadApi;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen
{
    [CommandRegistration("_multiLine", new Type[] { })]
    public class DrawMultiLineCommand : CadApiCommand
    {
        #region Public Methods

        public override void ExecuteNonInteractive()
        {
            // With fewer than two points nothing is added; further points are not used, so no
            // chain of segments is produced.
            if (this.GeometricPoints.Count >= 2)
            {
                VLine tmpLine = new VLine(this.GeometricPoints[0], this.GeometricPoints[1]);
                this.ActiveDrawing.Editor.Appearance.AddToLayer(tmpLine, CADAppearance.REQUIRED, CADAppearance.USE_LAYER, CADAppearance.USE_LAYER, CADAppearance.REQUIRED, CADAppearance.REQUIRED);
                this.ActiveDrawing.AddEntity(tmpLine, this.ResultObjectOwnerSpace);
                this.ActiveDrawing.Core.Refresh();
            }
        }

        #endregion Public Methods
    }
}
