/*
 * Places the arc text already prepared in CoreObject. With exactly one geometric point, that point
 * becomes its base point; in either case the text is appended to the document.
 */
using System;
using System.Linq;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Entities;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.Engine.Events;
using System.Windows.Controls;
using Talrovel.Studio.Elements.MenuAndToolbars;
using Talrovel.Studio.Elements.Ribbon;
using Talrovel.DomainTypes.Plugin.EntityTypes;
using Talrovel.DomainTypes.Plugin.CFI;
using Talrovel.Studio.Util;
using Talrovel.Studio;
using Talrovel.Studio.Selections;
using VectorDraw.Geometry;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen
{
    [CommandRegistration("_arcText", new Type[] { })]
    public class DrawArcTextCommand : CadApiCommand
    {
        #region Public Methods

        public override void ExecuteNonInteractive()
        {
            if (CoreObject is VArcText)
            {
                // With zero points, or two or more, the base point already on the object is kept.
                if (this.GeometricPoints.Count == 1)
                {
                    (CoreObject as VArcText).BasePoint = this.GeometricPoints[0];
                }
                ActiveDrawing.Core.Document.Append(CoreObject);
            }
        }

        #endregion Public Methods
    }
}
