/*
 * Computes stretch, trim or delete actions for the vertical pipes of one floor and returns them
 * without changing the pipes. A pipe end moves to the new position only if its Z is within 0.001
 * of the info's current start or end position; other ends stay where they are.
 */
using Talrovel.Core.EntityModel.Pipework.WorkingModel.Actions;
using Talrovel.Core.EntityModel.Pipework.WorkingModel.Extensions;
using Talrovel.Core.EntityModel.Pipework.WorkingModel;
using System.Linq;
using System;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.Services
{
    public class StretchOrTrimZPipesWorkingService
    {
        public System.Collections.Generic.IEnumerable<EntityAction> Execute(PipeEntity[] workingPipes, StretchOrTrimZPipesInfo stretchOrTrimZPipesInfo)
        {
            var retValue = new System.Collections.Generic.List<EntityAction>();
            foreach (var workingPipe in workingPipes.Where(p => p.IsVerticalPipe()).ToArray())
            {
                Point3d top;
                Point3d bottom;
                // Despite the names, top receives the end with the lower Z and bottom the higher
                // one; when both Z values are equal, EndPoint goes to top.
                if (workingPipe.StartPoint.Z < workingPipe.EndPoint.Z)
                {
                    top = workingPipe.StartPoint;
                    bottom = workingPipe.EndPoint;
                }
                else
                {
                    top = workingPipe.EndPoint;
                    bottom = workingPipe.StartPoint;
                }
                var topNew = Math.Abs(bottom.Z - stretchOrTrimZPipesInfo.CurrentEndZPosition) < 0.001
                    ? new Point3d(bottom.X, bottom.Y, stretchOrTrimZPipesInfo.NewEndZPosition)
                    : bottom;
                var bottomNew = Math.Abs(top.Z - stretchOrTrimZPipesInfo.CurrentStartZPosition) < 0.001
                    ? new Point3d(top.X, top.Y, stretchOrTrimZPipesInfo.NewStartZPosition)
                    : top;

                // Example: a pipe from Z 0 to 3, with current start 0, new start 0.5, current end
                // 3 and new end 2.8, becomes a pipe from 0.5 to 2.8. A new end of 0.2 leaves no
                // positive length, so the pipe is deleted.
                if (topNew.Z > bottomNew.Z)
                {
                    retValue.Add(new ChangePipeEntityAction(workingPipe.Handle, bottomNew, topNew));
                }
                else
                {
                    retValue.Add(new DeleteEntityAction(workingPipe.Handle));
                }
            }
            return retValue;
        }
    }
}
