/*
 * Places a copy of a component wherever a user-drawn two-point line crosses a pipe segment.
 * TryGetUserInput asks for the line, and ExecuteNonInteractive takes it from there. The line's
 * slightly grown bounding box selects candidate pipe segments from the entity repository. Each
 * segment on a layer that is neither frozen nor locked and that the line meets gets a fresh
 * entity, inserted through the base class helper at the crossing point and aligned to the segment.
 * If the insert does not report that the entity went into the pipe, its CAD object is erased
 * again.
 */
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using System.Linq;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.Runtime;

namespace Talrovel.Core.EntityModel.Pipework.Services.Components
{
    public class AddParallelComponentsService : ComponentService
    {
        private readonly Tolerance _pointTolerance= new Tolerance(0.001, 0.001);

        public CadLine TryGetUserInput(ICadEditor cadEditor)
        {
            // ExecuteNonInteractive treats a null result as nothing to do.
            var manualCrossingLine = cadEditor.UserActions.StartTwoConnectedPointSelection("Schnittlinie ?", "0");

            return manualCrossingLine;
        }

        public void ExecuteNonInteractive(GewerkId gewerkId, ICadEditor cadEditor, CadLine manualCrossingLine, IComponent componentToInsert, RohrnetzEntity selectedEntity, string layerToInsert, bool dinMode, double? sourceRotation = 0)
        {
            var drawing = cadEditor.Drawing;
            if (manualCrossingLine == null)
                return;

            try
            {
                // An invalid line throws InvalidUserOperationException, and the method returns
                // without changing the drawing; other exceptions are not caught.
                manualCrossingLine.Validate(drawing);
            }
            catch (Common.Exceptions.InvalidUserOperationException)
            {
                return; // not valid
            }

            // The line is added only long enough to take its bounding box, grown by 0.01, and is
            // erased right after, so it does not stay in the drawing; the box is the search area
            // for pipe segments.
            drawing.CadObjects.Add(manualCrossingLine);

            var expandedBoundingBox = manualCrossingLine.GetExpandedBoundingBox(.01);
            drawing.CadObjects.Erase(manualCrossingLine.Handle);

            var entityRepo = drawing.GetEntityRepository();
            var rohre = entityRepo.GetEntities<RohrsegmentEntity>(expandedBoundingBox);
            foreach (var rohrsegmentEntity in rohre)
            {
                // Only segments whose CAD object is a CadLine can be intersected; all others are
                // skipped.
                if (!(rohrsegmentEntity.GetCadObject() is CadLine rohr))
                    continue;
                if (rohr == null)
                    continue;
                if (rohr.Handle == manualCrossingLine.Handle)
                    continue;

                var layer = drawing.Layers[rohr.LayerID];
                if (layer.IsFrozen || layer.IsLocked)
                    continue;

                // With the 0.001 tolerances, a crossing may yield several points; only the first
                // is used for the insert.
                var ips = rohr.LineSegment3d.IntersectWith(manualCrossingLine.LineSegment3d, _pointTolerance);
                if (ips == null || !ips.Any())
                    continue;

                // A new entity is created for each crossed pipe, so every pipe gets its own
                // symbol.
                var entityToInsert = BauteilLibrary.Instance.CreateEntity(componentToInsert, drawing, drawing.DrawingInfo.DrawingType, dinMode) as RohrnetzEntity;

                // The flag belongs to the component, so when it is set every crossed pipe gets the
                // symbol on that pipe's own layer instead of the given one.
                if (componentToInsert.Symbol.Flags.Contains("insert_to_current_layer"))
                    layerToInsert = rohr.LayerID;

                // Without a logical layer the pipe is skipped; the entity created above is then
                // never added to the drawing.
                var logicalLayer = LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(layerToInsert);
                if (logicalLayer == null)
                    continue;

                // Passing the pipe's segment lets a component with two or more connections be
                // turned by 90 degrees to follow the pipe; sourceRotation defaults to 0 and is
                // used as the forced angle.
                var result = SmartInsertSymbolEntitiyToPoint(cadEditor, gewerkId, componentToInsert, entityToInsert, ips.First(), logicalLayer, 0, true, sourceRotation, rohr.LineSegment3d, false);
                // Symbols that did not land in the pipe are removed so no loose copies remain.
                if (!result.HasFlag(EntityAddedStatus.InLeitungEingefügt))
                {
                    var cadObject = entityToInsert.GetCadObject();
                    drawing.CadObjects.Erase(cadObject.Handle);
                }
            }
        }
    }
}
