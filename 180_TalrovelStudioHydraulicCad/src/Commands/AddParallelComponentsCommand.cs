/*
 * Inserts SymbolToInsert at each place where a crossing line meets a RohrsegmentEntity.
 * ExecuteNonInteractive validates CrossingLine, adds it to the drawing only long enough to take
 * its bounding box, and then searches that box for RohrsegmentEntity objects. For each one whose
 * line lies on a layer that is neither frozen nor locked, it creates a new entity at the first
 * intersection point. It inserts that entity with SmartInsertSymbolEntitiyToPoint, using
 * SourceRotation and SelectedEntity as handed over by the calling command.
 */
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.ExtensionMethods;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Hydraulic.Cad.SymbolLibrary;
using Talrovel.Core.EntityModel.Enities;
using Teigha.Geometry;
namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration("AddParallelComponents")]
    public class AddParallelComponentsCommand : SymbolsCommand
    {
        /// <summary>
        /// Points closer than 0.001 count as equal when intersecting lines.
        /// </summary>
        private readonly Tolerance _pointTolerance = new Tolerance(.001, .001);
        public double? SourceRotation { get; set; }

        public override void ExecuteNonInteractive()
        {
            if (CrossingLine == null) return;
            try
            {
                // A crossing line that fails validation with InvalidUserOperationException ends
                // the command silently; other exceptions still propagate.
                CrossingLine.Validate(CadDocument.Drawing);
            }
            catch (Common.Exceptions.InvalidUserOperationException)
            {
                // ignore exception
                return;
            }
            // Adding the line gives it a handle and a bounding box; it is erased again right away,
            // so only the box is used.
            CadDocument.Drawing.CadObjects.Add(CrossingLine, true);

            var bb = CrossingLine.GetBoundingBox();

            CadDocument.Drawing.CadObjects.Erase(CrossingLine.Handle);


            foreach (var e in EntityRepository.GetEntities<RohrsegmentEntity>(bb))
            {
                var rsSource = e.GetCadObject() as CadLine;

                if (rsSource == null) continue;
                // Skips the crossing line itself should the search return it.
                if (rsSource.Handle == CrossingLine.Handle) continue;


                var layer = CadDocument.Drawing.Layers[rsSource.LayerID];

                if (layer.IsFrozen || layer.IsLocked) continue;
                
                var points = rsSource.LineSegment3d.IntersectWith(CrossingLine.LineSegment3d, _pointTolerance);

                if (points == null || !points.Any()) continue;

                var rohrNetzEntity = SymbolLibrary.BauteilLibrary.Instance.CreateEntity(SymbolToInsert, 
                    CadDocument.Drawing,
                    ((CadDocument)CadDocument).EngineDocument.DrawingInfo.DrawingType) as RohrnetzEntity;

                // With the insert_to_current_layer flag the symbol goes onto the layer of the
                // crossed line, otherwise onto the calling command's entity's default layer.
                var layerToInsert = SymbolToInsert.Symbol.Flags.Contains("insert_to_current_layer")
                    ? rsSource.LayerID
                    : SelectedEntity.GetDefaultLayer();

                // Only the first intersection is used, even if the lines meet at several points.
                var result = SmartInsertSymbolEntitiyToPoint(rohrNetzEntity, points.First(), 
                    layerToInsert, 0, true, SourceRotation);

                // If the result carries the Erase flag, the new entity's CAD object is removed
                // again.
                if ((result & EntityAddedStatus.Erase) == EntityAddedStatus.Erase)
                {
                    var cadObject = rohrNetzEntity.GetCadObject();
                    CadDocument.Drawing.CadObjects.Erase(cadObject.Handle);
                }
            }
        }

    }
}
