/*
 * Finds every entity of the same kind as one chosen entity and makes them the CAD selection.
 * Subclasses fill SelectedHandle, and optionally HandlesInSelectedArea, in GetUserInput.
 * ExecuteNonInteractive first treats the handle as a building element and matches on its element
 * type. If that fails, it treats the handle as a building data entity and matches on SymbolId. The
 * matches, filtered to the area when one is set, replace the document selection, and
 * SelectionHasHeizlastObjekte records whether either match applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Heizlast.Entities;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Daten;

namespace Talrovel.Studio.Heizlast.Commands.Gebäude
{
    public abstract class MarkiereGleichartigeHeizlastObjekteBaseCommand : CadEntityCommand
    {
        /// <summary>
        /// Must be set by the subclass before ExecuteNonInteractive runs; it is looked up in both
        /// entity categories.
        /// </summary>
        protected string SelectedHandle;

        /// <summary>
        /// Null means no area restriction; when set, only matches whose handles are in it are
        /// selected.
        /// </summary>
        protected CadHandleCollection HandlesInSelectedArea;

        protected bool SelectionHasHeizlastObjekte { get; private set; }

        protected MarkiereGleichartigeHeizlastObjekteBaseCommand()
        {
            IsAutoRepeatCommand = false;
            IsExecutedAsync = false;
            HandlesInSelectedArea = null;
        }

        /// <summary>
        /// Uses the first already-selected handle if there is one; otherwise asks for a pick box
        /// and returns null when that is cancelled.
        /// </summary>
        protected string TryPickHandle(string prompt)
        {
            string handle;
            if (CadDocument.GetSelectedHandles().Any())
                handle = CadDocument.GetSelectedHandles().First();
            else
            {
                var result = CadDocument.UserActions.StartPickBoxSelection(prompt);
                if (result == null) return null;
                handle = result.SelectionHandle;
            }

            return handle;
        }

        public override void ExecuteNonInteractive()
        {
            SelectionHasHeizlastObjekte = false;
            SelectionHasHeizlastObjekte = TryToSelectBauteilEntities();
            // Data entities are only tried when no building element matched, so an element match
            // always takes precedence.
            if (!SelectionHasHeizlastObjekte) SelectionHasHeizlastObjekte = TryToSelectGebäudeDatenEntities();
        }

        private bool TryToSelectBauteilEntities()
        {
            var selectedBauteil = EntityRepository.GetEntity<HeizlastBauteilEntity>(SelectedHandle);

            if (selectedBauteil == null)
                return false;

            var bauteilTyp = selectedBauteil.GetBauteilTyp();

            if (bauteilTyp == null)
                return false;

            // The candidate set includes the selected element itself, since its type equals
            // bauteilTyp.
            var gleichartigBauteileEntities = EntityRepository.GetEntities().OfType<HeizlastBauteilEntity>().Where(e => e.GetBauteilTyp() == bauteilTyp);

            SelectEntities(gleichartigBauteileEntities);
            
            return true;
        }

        private bool TryToSelectGebäudeDatenEntities()
        {
            var selectedEntity = EntityRepository.GetEntity<GebäudeDatenEntity>(SelectedHandle);

            if (selectedEntity == null)
                return false;
            
            var selectedEntitySymbolId = selectedEntity.SymbolId;

            // A blank SymbolId yields no match at all, so entities without a symbol are never
            // grouped together.
            if (string.IsNullOrWhiteSpace(selectedEntitySymbolId))
                return false;
            
            var gleichartigeDatenEntities = EntityRepository.GetEntities()
                .OfType<GebäudeDatenEntity>()
                .Where(e => e.SymbolId == selectedEntitySymbolId);

            SelectEntities(gleichartigeDatenEntities);
            
            return true;
        }

        private void SelectEntities(IEnumerable<CadEntity> entities)
        {
            // Entities without a CAD object, or whose object has no handle, are skipped.
            var selectedHandles = entities
                .Select(cadEntity => cadEntity.GetCadObject())
                .Where(cadObject => cadObject != null)
                .Select(cadObject => new { cadObject, handle = cadObject.Handle })
                .Where(a => a.handle != null)
                .Select(a => a.cadObject.Handle).ToArray();

            if (HandlesInSelectedArea != null)
            {
                // Both sides are turned into strings by concatenating with "", so handles compare
                // by text; a null handle becomes "".
                var targetHandleHashSet = new HashSet<string>(HandlesInSelectedArea.Select(c => "" + c));
                selectedHandles = selectedHandles.Where(c => targetHandleHashSet.Contains("" + c)).ToArray();
            }

            // The document selection is replaced, and becomes empty when nothing lies in the area.
            CadDocument.SetSelectedHandles(selectedHandles);
        }
    }
}
