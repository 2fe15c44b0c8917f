/*
 * Zooms the view to one entity. It first calls ZoomToSelection, then repeats Zoom(0.01) for as
 * long as the view's bounding box, checked with IsInBounds against the entity's box, returns true.
 * It stops at the first view for which the check fails.
 */
using System.Collections.Generic;
using Talrovel.Services.DeveloperExceptionManager;
using Talrovel.Studio.CadApi.Interfaces;
using Talrovel.Studio.CadApi.ModelSpace;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.EntityModel.Commands
{
    [CommandRegistration("ZoomEntity", Hidden = true)]
    public class ZoomEntityCommand : CadEntityCommand
    {
        private IEnumerator<CadEntity> _enumerator;

        public override void ExecuteNonInteractive()
        {
            var entity = CurrentEntity ?? EntityRepository.StartSelectEntity<CadEntity>("Objekt selektieren");

            if (entity == null)
                return;

            var newBoundingBox = entity.GetBoundingBox();

            var zoomer = InstanceManager.GetInstanceOf<ICadGraphicView>();
            zoomer.ZoomToSelection();

            // Starting from null forces the loop to run once, so at least one Zoom(0.01) step
            // always happens.
            var boundingBox = null as CadApi.GraphicPrimitives.BoundingBox;
            while (boundingBox == null || boundingBox.IsInBounds(newBoundingBox))
            {
                zoomer.Zoom(0.01);

                boundingBox = zoomer.GetBoundingBoxOfView();
            }
        }
    }
}
