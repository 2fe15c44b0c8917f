/*
 * Places the text prepared in CoreObject at the first geometric point when one exists, then
 * appends it to the document.
 */
using System;
using System.Linq;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Entities;
using Talrovel.Studio.CadApi;
using VectorDraw.Geometry;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen
{
    [CommandRegistration("_text", new Type[] { })]
    public class DrawTextCommand : CadApiCommand
    {
        #region Public Methods

        public override void ExecuteNonInteractive()
        {
            if (CoreObject is VText)
            {
                // Without points, the text keeps the position it already had.
                if (this.GeometricPoints.Count > 0)
                {
                    ((VText)CoreObject).Position = this.GeometricPoints[0];
                }
                ActiveDrawing.Core.Document.Append(CoreObject);
            }
        }

        #endregion Public Methods
    }
}
