/*
 * Applies per-floor Z adjustments to vertical pipes in the drawing. It wraps the drawing in a
 * DrawingAdapter and turns every RohrsegmentEntity into a working PipeEntity. For each
 * EtagenEntity with a matching info by FloorNr, it passes the pipes inside that floor's bounding
 * box to StretchOrTrimZPipesWorkingService. The change and delete actions from all floors are
 * collected and integrated in a single call at the end.
 */
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.EntityModel.Pipework.WorkingModel;
using Talrovel.Common.UiServices.Progress;

namespace Talrovel.Core.EntityModel.Pipework.Services
{
    public class StretchOrTrimZPipesService
    {
        private readonly IDrawing _drawing;
        private readonly IExceptionalProgressIndicator _progressIndicator;

        public StretchOrTrimZPipesService(IDrawing drawing, IExceptionalProgressIndicator progressIndicator)
        {
            _drawing = drawing;
            _progressIndicator = progressIndicator;
        }

        public void Execute(StretchOrTrimZPipesInfo[] stretchOrTrimZPipesInfos)
        {
            // The indicator may be null; the null-conditional call then skips progress reporting.
            _progressIndicator?.StartWork("Strecke Z-Leitungen auf neue Position...");

            var workingDrawing = new DrawingAdapter(_drawing);

            // Rohrsegmente bestimmen:
            var rohrsegmentEntities = _drawing.GetEntityRepository().GetEntities<RohrsegmentEntity>().ToArray();
            var rohrsegmente = workingDrawing.CreateWorkingEntities(rohrsegmentEntities).OfType<PipeEntity>().ToArray();

            var workinService = new StretchOrTrimZPipesWorkingService();
            var etagen = _drawing.GetEntityRepository().GetEntities<EtagenEntity>().ToArray();
            var entityActions = new System.Collections.Generic.List<WorkingModel.Actions.EntityAction>();
            foreach (var etagenEntity in etagen)
            {
                var etagenBoundingBox = etagenEntity.GetBoundingBox();
                // SingleOrDefault throws if two infos share the same FloorNr; floors without an
                // info are skipped.
                var stretchOrTrimZPipesInfo = stretchOrTrimZPipesInfos.SingleOrDefault(i => i.FloorNr==etagenEntity.FloorNr);
                if (stretchOrTrimZPipesInfo != null)
                {
                    // A pipe counts only if both end points lie in the box, so a pipe crossing the
                    // floor boundary is left untouched.
                    var pipesInBoundingBox = rohrsegmente.Where(p => etagenBoundingBox.IsPointInside(p.StartPoint) && etagenBoundingBox.IsPointInside(p.EndPoint)).ToArray();
                    var actions = workinService.Execute(pipesInBoundingBox, stretchOrTrimZPipesInfo);
                    entityActions.AddRange(actions);
                }
            }

            workingDrawing.IntegrateActions(entityActions);
        }
    }
}
