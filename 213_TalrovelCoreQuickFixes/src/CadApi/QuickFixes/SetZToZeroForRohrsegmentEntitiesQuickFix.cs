/*
 * Flattens the selected pipe segments onto the Z = 0 plane. The "ids" solution parameter is turned
 * into handles, and the matching RohrsegmentEntity objects are fetched from the drawing's
 * repository. Each one's CAD line then has both endpoints rewritten inside one CAD transaction,
 * which is committed before the problem is marked solved.
 */
using System.Linq;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes
{
    /// <summary>
    /// Fix solution for rohrsegmentEntities to set the z-value of the start and end position to zero.
    /// </summary>
    [ApplyQuickfixTo("SetZToZeroForRohrsegmentEntities", true)]
    internal class SetZToZeroForRohrsegmentEntitiesQuickFix : QuickFix
    {
        private readonly IDrawing _drawing;

        public override string Description => Properties.Resources.SetZToZeroForRohrnetzEntitiesQuickFix_Setzt_die_Z_Koordinate_auf_0;

        public SetZToZeroForRohrsegmentEntitiesQuickFix(IDrawing drawing)
        {
            _drawing = drawing;
        }

        public override void Execute(object parameter)
        {
            var repository = _drawing.GetEntityRepository();
            var handles = Converter.IdsFromString(GetSolutionParameter("ids"));

            // Entities of any other type among the handles are dropped here and left unchanged.
            var entities = repository.GetEntities(handles).OfType<RohrsegmentEntity>().ToArray();

            using (var t = new CadTransaction(_drawing))
            {
                // X and Y are kept and only Z is replaced, e.g. a start point (3, 4, 2.5) becomes
                // (3, 4, 0).
                foreach (var cadLine in entities.Select(rohrsegmentEntity => rohrsegmentEntity.GetCadObject() as CadLine))
                {
                    // Move position to the correct height
                    cadLine.StartPoint = new Teigha.Geometry.Point3d(cadLine.StartPoint.X, cadLine.StartPoint.Y, 0.0);
                    cadLine.EndPoint = new Teigha.Geometry.Point3d(cadLine.EndPoint.X, cadLine.EndPoint.Y, 0.0);

                    // Update entity
                    _drawing.CadObjects.Update(cadLine);
                }

                t.CommitTransaction();
            }

            // Set only after the transaction has been committed.
            HasProblemBeenSolved = true;
        }
    }
}
