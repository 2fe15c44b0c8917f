/*
 * Rebuilds the attributed inserts of blocks whose name starts with "$STUDIO_TS_" in any case, in
 * two passes over model space. Each match is replaced by a new insert on the same layer and block.
 * The new insert gets attributes created from the block, the old position and rotation, the
 * drawing scale on all three axes and the old XProperties. The old insert is flagged Deleted,
 * updated and removed, and everything is regenerated at the end.
 */
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Geometry;
using System.Linq;
using Talrovel.Studio.Services;
using Talrovel.Studio.EntityModel.Repositorys;
using Talrovel.Core.EntityModel.Services;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Beschriftungspanel.Entities;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.Exceptions;
using Talrovel.Core.EntityModel.Base;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Studio.CadApi.VectorDrawProvider;
using Talrovel.Studio.CadApi.VectorDrawProvider.Entities.AttributedBlocks;
using Talrovel.Messages.Services;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden
{
    [CommandRegistration("RepairTsBeschrifter", Hidden = true)]
    class RepairTsBeschriftersCommand : CadEntityCommand
    {
        public override void ExecuteNonInteractive()
        {
            // Returns without any change when the document is not a VectorDraw document.
            var vdDoc = (CadDocument as VectorDrawDocument)?.vdDocument;
            if (vdDoc is null) return;

            for (int j = 0; j < 2; j++)
            {
                // A snapshot of Model.Entities is taken, since the loop body adds to it.
                var inserts = vdDoc.Model.Entities.OfType<vdInsert>().ToList();

                foreach (var instVd in inserts)
                {
                    if (!instVd.Deleted && instVd.Attributes.Count > 0)
                    {
                        // The name is upper-cased before the comparison, so a "$studio_ts_" prefix
                        // matches as well, while other Studio blocks are left alone.
                        if (instVd.Block.Name.ToUpper().StartsWith("$STUDIO_TS_"))
                        {
                            var p = instVd.InsertionPoint;
                            var r = instVd.Rotation;
                            var xp = instVd.XProperties;

                            // erzeuge neues Insert
                            var newVdInst2 = new vdInsert(vdDoc);
                            // Layer and block are copied from the old insert, unlike the scale.
                            newVdInst2.Layer = instVd.Layer;
                            newVdInst2.Block = instVd.Block;
                            // CreateDefaultAttributes is called after Block is set, since it
                            // builds the attribute list from that block.
                            newVdInst2.CreateDefaultAttributes();
                            newVdInst2.InsertionPoint = p;
                            newVdInst2.Rotation = r;
                            newVdInst2.Xscale = this.CadDocument.Drawing.DrawingInfo.DrawingScale;
                            newVdInst2.Yscale = this.CadDocument.Drawing.DrawingInfo.DrawingScale;
                            newVdInst2.Zscale = this.CadDocument.Drawing.DrawingInfo.DrawingScale;
                            // Only the XProperties move across, and the old insert's attribute
                            // values give way to the block's defaults.
                            foreach (var x in xp)
                            {
                                newVdInst2.XProperties.Add(x.Name, x.PropValue);
                            }

                            vdDoc.Model.Entities.AddItem(newVdInst2);
                            // The filter above tests the Deleted flag, so a flagged insert is
                            // skipped by any later pass.
                            instVd.Deleted = true;
                            instVd.Update();
                            // Removal goes through Model, where the new insert is added too.
                            vdDoc.Model.Entities.RemoveItem(instVd);
                        }
                    }
                }
            }
            // One regeneration after both passes redraws all of the replaced inserts.
            vdDoc.CommandAction.RegenAll();
        }
    }
}
