/*
 * Passes the command's ImageInsertionData and the command itself to the editor's interactive image
 * routine; all the work happens in that call.
 */
using System;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Entities;
using Talrovel.Studio.CadApi;
using Talrovel.DomainTypes.Plugin.CFIAdapter;
using Talrovel.Studio.CADPlugin.Util;
using VectorDraw.Geometry;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen
{
    [CommandRegistration("_image", new Type[] { })]
    public class DrawImageCommand : CadApiCommand
    {
        #region Public Methods

        public override void ExecuteNonInteractive()
        {
            //start editor
            ActiveDrawing.Editor.Command_InteractiveImage(this.ImageInsertionData, this);
        }

        #endregion Public Methods
    }
}
