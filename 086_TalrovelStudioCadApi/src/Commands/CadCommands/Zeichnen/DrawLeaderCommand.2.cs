/*
 * Completes the multileader prepared in CoreObject. It appends each geometric point to the
 * leader's point list in order, applies layer appearance, adds the leader to the result owner
 * space and redraws.
 */
using System;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Entities;
using Talrovel.Studio.CadApi;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen
{
    [CommandRegistration("_leader", new Type[] { })]
    public class DrawLeaderCommand : CadApiCommand
    {
        #region Public Methods

        public override void ExecuteNonInteractive()
        {
            // Nothing happens unless CoreObject is a VMLeader and at least one point exists. New
            // points go after any the leader already holds.
            if (CoreObject is VMLeader)
            {
                if (this.GeometricPoints.Count > 0)
                {
                    VMLeader tmpLeader = (VMLeader)CoreObject;
                    foreach (VPoint point in this.GeometricPoints)
                    {
                        tmpLeader.Points.Add(point);
                    }
                    this.ActiveDrawing.Editor.Appearance.AddToLayer(tmpLeader, CADAppearance.REQUIRED, CADAppearance.USE_LAYER, CADAppearance.USE_LAYER, CADAppearance.REQUIRED, CADAppearance.REQUIRED);
                    this.ActiveDrawing.AddEntity(tmpLeader, this.ResultObjectOwnerSpace);
                    this.ActiveDrawing.Core.Refresh();
                }
            }
        }

        #endregion Public Methods
    }
}
