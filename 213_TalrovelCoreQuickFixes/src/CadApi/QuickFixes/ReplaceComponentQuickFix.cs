/*
 * Replaces the components behind the entities in the solution's "ids" parameter with the component
 * named by "idOfNewComponent". The id value "BOTTOMTURN_BACKFLIP" selects a separate path: the
 * first RohrsegmentEntity is passed to BogenGenerierungsService.ErsetzeFaseDurchBauteil, and its
 * segment is erased afterwards. Any other id makes each RohrnetzEntity call SmartReplace with that
 * id. Initialize must run before Text, Description or Execute is used, because all three depend on
 * the id it stores.
 */
using System;
using System.Linq;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.BogenGenerierung;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.KreuzungsPunkte;
using Talrovel.Core.QuickFixes.Properties;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes
{
    [ApplyQuickfixTo("ReplaceComponent", false)]
    class ReplaceComponentQuickFix : QuickFix
    {
        private readonly IDrawing _drawing;
        private readonly GewerkId _gewerkId;

        private string _idOfNewComponent;
        /// <summary>
        /// Text used in Description: for the special id it is the literal "BottomTurn", otherwise
        /// the component's ToString, which stays null through the ?. operator when the repository
        /// returns no component.
        /// </summary>
        private string _nameOfNewComponent;

        public ReplaceComponentQuickFix(IDrawing drawing, GewerkId gewerkId)
        {
            this._drawing  = drawing;
            this._gewerkId = gewerkId;
        }

        #region Properties

        /// <summary>
        /// Only the special id gets its own text; every other id keeps the base Text.
        /// </summary>
        public override string Text => IsReplacingOfBottomTurn ? Resources.ReplaceComponentQuickFix_Tauschen : base.Text;

        public override string Description
            => string.Format(Resources.ExchangeComponentQuickFix_Ersetzt_das_Bauteil_durch_ein_Bauteil_vom_Typ, _nameOfNewComponent);

        #region Overrides of QuickFix

        public override void Initialize(ISolution solution)
        {
            base.Initialize(solution);
            _idOfNewComponent = GetSolutionParameter("idOfNewComponent");
            _nameOfNewComponent = IsReplacingOfBottomTurn
                                      ? "BottomTurn"
                                      : ComponentRepository.DefaultInstance.GetComponent(new ComponentId(_idOfNewComponent))?.ToString();
        }

        #endregion

        /// <summary>
        /// The comparison is exact and case-sensitive, so for example "bottomturn_backflip" takes
        /// the SmartReplace path.
        /// </summary>
        private bool IsReplacingOfBottomTurn => _idOfNewComponent == "BOTTOMTURN_BACKFLIP";
        #endregion

        #region Methods

        #region Overrides of QuickFix

        public override void Execute(object parameter)
        {
            var repository = _drawing.GetEntityRepository();
            var handles    = Converter.IdsFromString(GetSolutionParameter("ids"));

            var entities = repository.GetEntities(handles).ToArray();

            using (var transaction = new CadTransaction(_drawing))
            {
                if (IsReplacingOfBottomTurn)
                {
                    var pipeSegmentEntity = entities.OfType<RohrsegmentEntity>().FirstOrDefault();

                    if (pipeSegmentEntity == null)
                    {
                        // Returning here leaves the using block without calling CommitTransaction
                        // and without setting HasProblemBeenSolved.
                        return;
                    }

                    var bogenGenerierungsService = new BogenGenerierungsService(_drawing, _gewerkId, ComponentRepository.DefaultInstance, new KreuzungsRohreErmittlungsRegel());

                    // The flag is set only when ErsetzeFaseDurchBauteil reports true, but the
                    // segment is erased on the next line in either case.
                    if (bogenGenerierungsService.ErsetzeFaseDurchBauteil(pipeSegmentEntity, "BOTTOMTURN_BACKFLIP", 180))
                    {
                        HasProblemBeenSolved = true;
                    }
                    _drawing.CadObjects.Erase(pipeSegmentEntity.Handle);
                }
                else
                {
                    var rohrnetzEntities = entities.OfType<RohrnetzEntity>().ToArray();
                    foreach (var entity in rohrnetzEntities)
                    {
                        // Passes the drawing type and the default component repository; entities
                        // that are not RohrnetzEntity are left unchanged.
                        entity.SmartReplace(_gewerkId, _idOfNewComponent, _drawing.DrawingInfo.DrawingType, ComponentRepository.DefaultInstance, false);
                    }
                    // Set to true even when no RohrnetzEntity was found.
                    HasProblemBeenSolved = true;
                }
                transaction.CommitTransaction();
            }
        }

        #endregion

        #endregion
    }
}
