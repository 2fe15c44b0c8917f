/*
 * Rebuilds every attributed insert in model space whose block name starts with "$STUDIO" in any
 * case. Each one is replaced by a new insert of the same block with default attributes, the old
 * position and rotation, the drawing scale on all axes and a copy of the old XProperties. The old
 * insert is then deleted and removed. The pass runs twice and the document is regenerated at the
 * end.
 */
using System;
using System.Linq;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden
{
    [CommandRegistration("RepairAttrBlocks", Hidden = true)]
    class RepairAttrBlocksCommand : CadEntityCommand
    {
        public override void ExecuteNonInteractive()
        {
            // Documents that are not backed by VectorDraw are left unchanged.
            var vdDoc = (CadDocument as VectorDrawDocument)?.vdDocument;
            if (vdDoc is null) return;

            // Each pass reads the model again, so the second pass also rebuilds the inserts
            // created by the first pass.
            for (int j = 0; j < 2; j++)
            {
                // The query is copied to a list before the loop adds to Model.Entities.
                var inserts = vdDoc.Model.Entities.OfType<vdInsert>().ToList();

                foreach (var instVd in inserts)
                {
                    if (!instVd.Deleted && instVd.Attributes.Count > 0)
                    {
                        if (instVd.Block.Name.ToUpper().StartsWith("$STUDIO"))
                        {
                            var p = instVd.InsertionPoint;
                            var r = instVd.Rotation;
                            var xp = instVd.XProperties;

                            // erzeuge neues Insert
                            var newVdInst2 = new vdInsert(vdDoc);
                            newVdInst2.Block = instVd.Block;
                            // Attributes are built from the block rather than copied from the old
                            // insert, so the old insert's attribute values are not carried over.
                            newVdInst2.CreateDefaultAttributes();
                            newVdInst2.InsertionPoint = p;
                            newVdInst2.Rotation = r;
                            // The scale comes from the drawing scale, not from the old insert.
                            newVdInst2.Xscale = this.CadDocument.Drawing.DrawingInfo.DrawingScale;
                            newVdInst2.Yscale = this.CadDocument.Drawing.DrawingInfo.DrawingScale;
                            newVdInst2.Zscale = this.CadDocument.Drawing.DrawingInfo.DrawingScale;
                            foreach (var x in xp)
                            {
                                newVdInst2.XProperties.Add(x.Name, x.PropValue);
                            }

                            vdDoc.Model.Entities.AddItem(newVdInst2);
                            // The old insert is marked Deleted and then removed from the model's
                            // entity list.
                            instVd.Deleted = true;
                            instVd.Update();
                            vdDoc.Model.Entities.RemoveItem(instVd); 
                        }
                    }
                }
            }
            vdDoc.CommandAction.RegenAll();
        }

        /// <summary>
        /// Converts the matrix to angles in degrees with Atan2. Psi comes from A10 over A00, theta
        /// from -A20 over the length of (A21, A22), and phi from A21 over A22. The identity matrix
        /// gives [0, 0, 0], and a matrix with A00 = 0 and A10 = 1 gives psi = 90.
        /// </summary>
        public static double[] GetEulerAnglesFromMatrix(Matrix mat)
        {
            double psi = Math.Atan2(mat.A10, mat.A00) * 180.00 / Math.PI, 
                theta = Math.Atan2(-mat.A20, Math.Sqrt(mat.A21 * mat.A21 + mat.A22 * mat.A22)) * 180.00 / Math.PI, 
                phi = Math.Atan2(mat.A21, mat.A22) * 180.00 / Math.PI;
            return new[] { psi, theta, phi };
        }
    }
}
