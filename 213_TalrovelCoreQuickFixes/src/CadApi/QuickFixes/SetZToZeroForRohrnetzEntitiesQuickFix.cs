using System.Linq;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes
{
    /// <summary>
    /// Fix solution for rohrnetzEntities to set the z-value of the block-reference position to zero.
    /// </summary>
    [ApplyQuickfixTo("SetZToZeroForRohrnetzEntities", true)]
    internal class SetZToZeroForRohrnetzEntitiesQuickFix : QuickFix
    {
        /// <summary>
        /// Quick fix that sets the Z of each pipe-network block reference's position to 0 and keeps
        /// its X and Y.
        /// </summary>
        private readonly IDrawing _drawing;

        public override string Description => Properties.Resources.SetZToZeroForRohrnetzEntitiesQuickFix_Setzt_die_Z_Koordinate_auf_0;

        public SetZToZeroForRohrnetzEntitiesQuickFix(IDrawing drawing)
        {
            _drawing = drawing;
        }

        public override void Execute(object parameter)
        {
            var repository = _drawing.GetEntityRepository();
            var handles = Converter.IdsFromString(GetSolutionParameter("ids"));

            // Handles that resolve to other entity types are dropped here, so they are never
            // changed.
            var entities = repository.GetEntities(handles).OfType<RohrnetzEntity>().ToArray();

            using (var t = new CadTransaction(_drawing))
            {
                // The new position keeps X and Y from the old Position and then sets Z to 0.
                foreach (var cadBlockReference in entities.Select(rohrnetzEntity => rohrnetzEntity.GetCadObject() as Talrovel.Core.CadApi.GraphicPrimitives.CadBlockReference))
                {
                    // Move position to the correct height
                    cadBlockReference.Position = new Teigha.Geometry.Point3d(cadBlockReference.Position.X, cadBlockReference.Position.Y, 0.0);
                    // Update entity
                    _drawing.CadObjects.Update(cadBlockReference, false);
                }

                // All entities are updated in one transaction, so they are committed together.
                t.CommitTransaction();
            }

            HasProblemBeenSolved = true;
        }
    }
}
