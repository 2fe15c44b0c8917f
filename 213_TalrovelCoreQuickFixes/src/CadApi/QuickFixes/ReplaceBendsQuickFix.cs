/*
 * Passes every RohrnetzEntity among the entities in the solution's "ids" parameter to
 * BogenErsetzungsService.ErsetzeBögen inside one CAD transaction. The drawing perspective is
 * activated first, and entities of other types in the id list are left out.
 */
using System.Linq;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.BogenGenerierung;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.QuickFixes.Properties;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes
{
    [ApplyQuickfixTo("ReplaceBends", false)]
    class ReplaceBendsQuickFix : QuickFix
    {
        private readonly IDrawing                         _drawing;
        private readonly IPerspectiveSelectionService     _perspectiveSelectionService;

        #region Properties

        #region Overrides of QuickFix

        public override string Description => Resources.ReplaceBendsQuickFix_Ersetzt_Bögen_durch_90_Grad_Bögen;

        #endregion

        #endregion

        #region Constructors

        public ReplaceBendsQuickFix(IDrawing drawing, IPerspectiveSelectionService perspectiveSelectionService)
        {
            this._drawing       = drawing;
            this._perspectiveSelectionService = perspectiveSelectionService;
        }

        #endregion

        #region Overrides of WorkitemActionBase

        public override void Execute(object parameter)
        {
            _perspectiveSelectionService.ActivateDrawingPerspective();
            var repository = _drawing.GetEntityRepository();
            var handles = Converter.IdsFromString(GetSolutionParameter("ids"));
            // OfType drops entities of other types, and ToArray materializes the list before the
            // transaction starts.
            var rohrnetzEntities = repository.GetEntities(handles).OfType<RohrnetzEntity>().ToArray();

            // The service is created before the transaction but does its work inside it, so all
            // its changes are committed together.
            var bogenErsetzungsService = new BogenErsetzungsService(_drawing);

            using (var tr = new CadTransaction(_drawing))
            {
                bogenErsetzungsService.ErsetzeBögen(rohrnetzEntities);

                tr.CommitTransaction();
            }

            // Set after the commit whether or not any RohrnetzEntity was found.
            HasProblemBeenSolved = true;
        }

        #endregion
    }
}
