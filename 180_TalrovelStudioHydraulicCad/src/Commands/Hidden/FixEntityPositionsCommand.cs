/*
 * Passes pipe geometry coordinates through RoundPoint3d with two digits and writes them back. It
 * runs in two passes over the entity repository: first the start and end points of pipe segments
 * drawn as lines, then the positions of pipe-network entities drawn as block references. Each
 * changed object is pushed back with CadObjects.Update.
 */
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden
{
    [CommandRegistration("FixEntityPositions", Hidden = true)]
    class FixEntityPositionsCommand : CadEntityCommand
    {
        /// <summary>
        /// Number of digits handed to RoundPoint3d for every coordinate in both passes.
        /// </summary>
        const int digits = 2;
        public override void ExecuteNonInteractive()
        {
            var entityRepo = CadDocument.Drawing.GetEntityRepository();

            var allRohrsegmentEntities = entityRepo.GetEntities<RohrsegmentEntity>();

            foreach (var rohrsegment in allRohrsegmentEntities)
            {                
                CadLine line = rohrsegment.GetCadObject() as CadLine;
                // Segments whose graphic object is not a line are left untouched.
                if (line == null)
                    continue;

                var newEndPoint = line.EndPoint.RoundPoint3d(digits);
                // A new Point3d is built from the rounded components and assigned to the line.
                line.EndPoint = new Point3d(newEndPoint.X, newEndPoint.Y, newEndPoint.Z);

                newEndPoint = line.StartPoint.RoundPoint3d(digits);
                line.StartPoint = new Point3d(newEndPoint.X, newEndPoint.Y, newEndPoint.Z);
                // Both endpoints are set before a single Update, so the line is written back once.
                CadDocument.Drawing.CadObjects.Update(line);
            }

            // Pipe segments also show up here, but their CadLine objects fail the block-reference
            // cast below and are skipped.
            var allRohrnetzEntities = entityRepo.GetEntities().OfType<RohrnetzBaseEntity>();            

            foreach (var rohrbaugruppe in allRohrnetzEntities)
            {
                CadBlockReference blockRef = rohrbaugruppe.GetCadObject() as CadBlockReference;
                if (blockRef == null)
                    continue;
                
                // Only the insertion point of a block is rounded; the block's own geometry is
                // unchanged.
                var newPosition = blockRef.Position.RoundPoint3d(digits);
                blockRef.Position = new Point3d(newPosition.X, newPosition.Y, newPosition.Z);
                CadDocument.Drawing.CadObjects.Update(blockRef);
            }                       
        }
    }
}
