/*
 * Positions the multiline text prepared in CoreObject and appends it to the document.
 */
using System;
using System.Linq;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Entities;
using Talrovel.Studio.CadApi;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen
{
    [CommandRegistration("_mtext", new Type[] { })]
    public class DrawMultilineTextCommand : CadApiCommand
    {
        #region Public Methods

        public override void ExecuteNonInteractive()
        {
            // At least one point is required, because the first point is read before any count
            // check.
            if (CoreObject is VMlText)
            {
                (CoreObject as VMlText).InsertionPoint = this.GeometricPoints[0];

                // A second point sets the wrap width to its distance from the insertion point,
                // narrowed to float: (0,0) to (30,40) gives 50.
                if (this.GeometricPoints.Count > 1)
                {
                    (CoreObject as VMlText).WindowWidth = (float)(this.GeometricPoints[1] - (CoreObject as VMlText).InsertionPoint).Mag();
                }

                ActiveDrawing.Core.Document.Append(CoreObject);
            }
        }

        #endregion Public Methods
    }
}
