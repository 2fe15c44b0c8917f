/*
 * Deletes the objects named by the solution's "ids" parameter inside one CAD transaction, after
 * switching to the drawing perspective. Each handle is first resolved to an entity. A handle with
 * no entity is erased straight away as a plain CAD object, while the collected entities are
 * removed through SmartErase with options built from HealPipes. Entities that are not
 * RohrnetzEntity are erased before RohrnetzEntity ones. A subclass changes HealPipes to switch the
 * gap-closing option.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Options;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.QuickFixes.Properties;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes
{
    [ApplyQuickfixTo("RemoveEntity", false)]
    class RemoveEntityQuickFix : QuickFix
    {
        private readonly IDrawing                         _drawing;
        private readonly IPerspectiveSelectionService     _perspectiveSelectionService;
        /// <summary>
        /// Protected so that a subclass constructor can replace the default of true; the value is
        /// copied into SmartEraseOptions.SchliesseLeitungsLücken.
        /// </summary>
        protected        bool                             HealPipes;

        #region Properties

        #region Overrides of QuickFix

        public override string Text => Resources.RemoveEntityQuickFix_Löschen;

        public override string Description => Resources.RemoveEntityQuickFix_Löscht_alle_fehlerhaften_Objekte;

        #endregion

        #endregion

        public RemoveEntityQuickFix(IDrawing drawing, IPerspectiveSelectionService perspectiveSelectionService)
        {
            this._drawing       = drawing;
            this._perspectiveSelectionService = perspectiveSelectionService;
            this.HealPipes      = true;
        }

        #region Overrides of WorkitemActionBase

        public override void Execute(object parameter)
        {
            _perspectiveSelectionService.ActivateDrawingPerspective();
            var handles = Converter.IdsFromString(GetSolutionParameter("ids"));
            
            using (var tr = new CadTransaction(_drawing))
            {
                TryDeleteHandles(handles);
                tr.CommitTransaction();
            }

            // Marked as solved after the commit, even when no handle matched anything.
            HasProblemBeenSolved = true;
        }

        #endregion

        #region private Methods

        private void TryDeleteHandles(IEnumerable<string> handles)
        {
            var repository = _drawing.GetEntityRepository();
            var entities   = new List<CadEntity>();

            foreach (var handle in handles)
            {
                // The entity lookup comes first. TryGetCadObject is tried only when the repository
                // has no entity for the handle, and a handle that matches neither is ignored.
                var entity = repository.GetEntity(new CadHandle(handle));

                if (entity != null)
                {
                    entities.Add(entity);
                }
                else
                {
                    var cadobj = this._drawing.CadObjects.TryGetCadObject(new CadHandle(handle));

                    if (cadobj != null)
                    {
                        _drawing.CadObjects.Erase(cadobj);
                    }
                }
            }
            var rohrnetzEntities = entities.OfType<RohrnetzEntity>().ToArray();
            // Except keeps every entity that is not in the RohrnetzEntity subset and also drops
            // duplicates, so an entity listed twice ends up in otherEnties only once.
            var otherEnties = entities.Except(rohrnetzEntities).ToArray();
            var smartEraseOptions = new SmartEraseOptions();
            smartEraseOptions.SchliesseLeitungsLücken = HealPipes;

            // Both loops share one options object and ComponentRepository.DefaultInstance; the
            // non-RohrnetzEntity entities are processed first.
            foreach (var entity in otherEnties)
            {
                entity.SmartErase(smartEraseOptions, ComponentRepository.DefaultInstance);
            }

            foreach (var entity in rohrnetzEntities)
            {
                entity.SmartErase(smartEraseOptions, ComponentRepository.DefaultInstance);
            }

        }

        #endregion
    }
}
