/*
 * Cuts every reference point block's position to three decimals per axis and writes each block
 * back to the drawing.
 */
using System;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden
{
    [CommandRegistration("FixReferencePointPositions", Hidden = true)]
    class FixReferencePointPositions : CadEntityCommand
    {
        public override void ExecuteNonInteractive()
        {
            var allReferencePoints = CadDocument.Drawing.GetEntityRepository().GetEntities<ReferencePointEntity>();

            foreach (var referencePoint in allReferencePoints)
            {
                var blockRef = referencePoint.GetCadObject() as CadBlockReference;

                // The cast result is used directly, so a reference point whose object is not a
                // block reference throws here.
                blockRef.Position = Normalize(blockRef.Position);
                CadDocument.Drawing.CadObjects.Update(blockRef);
            }
        }

        private static Point3d Normalize(Point3d point)
        {
            // Truncation goes toward zero and not to the nearest value: 1.23456 becomes 1.234 and
            // -1.23456 becomes -1.234, while 1.2349 also becomes 1.234.
            var x = Math.Truncate(point.X * 1000) / 1000;
            var y = Math.Truncate(point.Y * 1000) / 1000;
            var z = Math.Truncate(point.Z * 1000) / 1000;

            return new Point3d(x, y, z);
        }
    }
}
