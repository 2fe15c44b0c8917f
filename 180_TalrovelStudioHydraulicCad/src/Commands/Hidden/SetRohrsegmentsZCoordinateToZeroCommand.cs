/*
 * Flattens the pipe segments supplied by the caller onto Z = 0 by zeroing the Z of both line end
 * points; a null set does nothing.
 */
using System.Collections.Generic;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden
{
    using System.Linq;
    using Teigha.Geometry;

    [CommandRegistration("SetRohrsegmentZCoordinateToZero", Hidden = true)]
    public class SetRohrsegmentsZCoordinateToZeroCommand : CadEntityCommand
    {
        public IEnumerable<RohrsegmentEntity> RohrsegmentEntities { get; set; }

        public override void ExecuteNonInteractive()
        {
            if (RohrsegmentEntities == null)
            {
                return;
            }

            foreach (var rohrsegmentEntity in RohrsegmentEntities.Select(rohrsegmentEntity => rohrsegmentEntity.GetCadObject() as CadLine))
            {
                // X and Y stay as they are: a segment from (0, 0, 3) to (4, 0, 5) becomes (0, 0,
                // 0) to (4, 0, 0).
                rohrsegmentEntity.StartPoint = new Point3d(rohrsegmentEntity.StartPoint.X, rohrsegmentEntity.StartPoint.Y, 0);
                rohrsegmentEntity.EndPoint = new Point3d(rohrsegmentEntity.EndPoint.X, rohrsegmentEntity.EndPoint.Y, 0);
                // Each line is written back to the drawing once, after both of its points are set.
                CadDocument.Drawing.CadObjects.Update(rohrsegmentEntity, true);
            }
        }

    }

}
