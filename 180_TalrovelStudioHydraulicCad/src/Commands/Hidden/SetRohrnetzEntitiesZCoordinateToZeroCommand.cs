/*
 * Moves the block references of a caller-supplied set of pipe-network components onto Z = 0; a
 * null set does nothing.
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

    [CommandRegistration("SetRohrnetzEntityZCoordinateToZero", Hidden = true)]
    public class SetRohrnetzEntitiesZCoordinateToZeroCommand : CadEntityCommand
    {
        public IEnumerable<RohrnetzEntity> RohrnetzEntities { get; set; }

        public override void ExecuteNonInteractive()
        {
            if (RohrnetzEntities == null)
            {
                return;
            }

            foreach (var rohrnetzEntity in RohrnetzEntities.Select(rohrnetzEntity => rohrnetzEntity.GetCadObject() as CadBlockReference))
            {
                // X and Y are kept from the reference's current position, so a
                // component positioned at (5, 3, 2) ends up at position (5, 3, 0).
                rohrnetzEntity.Position = new Point3d(rohrnetzEntity.Position.X, rohrnetzEntity.Position.Y, 0);
                CadDocument.Drawing.CadObjects.Update(rohrnetzEntity, false);
            }
        }

    }

}
