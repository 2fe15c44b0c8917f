/*
 * Shows pipe-network components to the user by selecting their handles, and optionally zooming to
 * them, through a wrapped IComponentSelectionService. It chooses between the active perspective,
 * the edit perspective and the drawing perspective. Show and ShowError accept a flow path, a set
 * of Teilstrecken or a set of components, and pass through ShowBauteileWithOptionalZoom overloads.
 * These normalise the input and hand it to AccentuateAndZoom together with a callback that tries
 * selection in the active perspective. AccentuateAndZoom works out the components and object ids,
 * clears the old selection and then tries the callback, the edit perspective and plain handle
 * selection in that order. ShowError differs from Show only in always zooming, and the protected
 * virtual hooks, above all TryGetAvailableTeilstrecken, let subclasses supply editable
 * Teilstrecken and change selection.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.Views.QuickFixes;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Fliesswege = Talrovel.Core.Hydraulic.Fließwege;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Services
{
    /// <summary>
    /// Implements IComponentSelectionService itself by forwarding each member to the wrapped
    /// instance. Interface calls to SetSelectedHandles go through the protected virtual method, so
    /// subclass overrides apply to them as well.
    /// </summary>
    public class BauteilAnzeigeService : IBauteilAnzeigeService, IComponentSelectionService
    {
        /// <summary>
        /// The wrapped service does all perspective switching, selection and zooming. The
        /// constructor stores it as given, and every method of this class relies on it.
        /// </summary>
        protected readonly IComponentSelectionService ComponentSelectionService;

        public BauteilAnzeigeService(IComponentSelectionService componentSelectionService)
        {
            ComponentSelectionService = componentSelectionService;
        }

        /// <summary>
        /// Explicit interface members route through the private or protected methods below, so
        /// calls made via the interface take the same path as internal calls.
        /// </summary>
        bool IComponentSelectionService.IsDrawingPerspectiveActive()
        {
            return IsDrawingPerspectiveActive();
        }

        bool IComponentSelectionService.IsCalculationPerspectiveActive()
        {
            return IsCalculationPerspectiveActive();
        }

        void IComponentSelectionService.ActivateDrawingPerspective()
        {
            ActivateDrawingPerspective();
        }

        void IComponentSelectionService.ActivateEditPerspective()
        {
            ActivateEditPerspective();
        }

        void IComponentSelectionService.SetSelectedHandles(IEnumerable<string> handles, bool? handlesBelongToSameFlowPath)
        {
            SetSelectedHandles(handles, handlesBelongToSameFlowPath);
        }

        void IComponentSelectionService.ZoomHandles(IEnumerable<string> handles)
        {
            ZoomHandles(handles);
        }

        private bool IsDrawingPerspectiveActive()
        {
            return ComponentSelectionService.IsDrawingPerspectiveActive();
        }

        private bool IsCalculationPerspectiveActive()
        {
            return ComponentSelectionService.IsCalculationPerspectiveActive();
        }

        private void ActivateDrawingPerspective()
        {
            ComponentSelectionService.ActivateDrawingPerspective();
        }

        private void ActivateEditPerspective()
        {
            ComponentSelectionService.ActivateEditPerspective();
        }

        /// <summary>
        /// Clears by passing an empty handle list with the flag true. AccentuateAndZoom calls this
        /// before each new selection so earlier highlights do not remain.
        /// </summary>
        protected virtual void ClearSelectedHandles()
        {
            ComponentSelectionService.SetSelectedHandles(new string[0], true);
        }

        private void ZoomHandles(IEnumerable<string> handles)
        {
            ComponentSelectionService.ZoomHandles(handles);
        }

        protected virtual void SetSelectedHandles(IEnumerable<string> handles, bool? handlesBelongToSameFlowPath)
        {
            ComponentSelectionService.SetSelectedHandles(handles, handlesBelongToSameFlowPath);
        }

        /// <summary>
        /// Always returns true after forwarding the handles. A false result, and with it the
        /// edit-perspective fallback, can come only from overrides of the virtual Try methods or
        /// from the additional-id check in the component callback.
        /// </summary>
        private bool TrySelectHandlesInAktiverPerspektive(IEnumerable<string> handles,
            bool? handlesBelongToSameFlowPath)
        {
            SetSelectedHandles(handles, handlesBelongToSameFlowPath);
            return true;
        }

        /// <summary>
        /// Supplies the Teilstrecken that can be selected in the edit perspective. Returning null,
        /// as here, leaves AccentuateAndZoom with an empty editable list and makes both Sind...
        /// checks return false, so the edit perspective is never chosen unless a subclass overrides
        /// this.
        /// </summary>
        protected virtual IEnumerable<Teilstrecke> TryGetAvailableTeilstrecken()
        {
            return null;
        }

        /// <summary>
        /// Flattens the Teilstrecken into all their components, generated ones included, and
        /// selects them by main-component object id.
        /// </summary>
        protected virtual void SetSelectedTeilstrecken(IEnumerable<Teilstrecke> teilstrecken, bool? handlesBelongToSameFlowPath)
        {
            SetSelectedBauteile(teilstrecken.SelectMany(ts => ts.Bauteile), handlesBelongToSameFlowPath);
        }

        protected virtual void SetSelectedBauteile(IEnumerable<IRohrnetzBauteil> bauteile, bool? handlesBelongToSameFlowPath)
        {
            // Materialises the handles before forwarding so the deferred Distinct query runs only
            // once.
            SetSelectedHandles(GetHandles(bauteile).ToArray(), handlesBelongToSameFlowPath);
        }

        private IEnumerable<string> GetHandles(IEnumerable<IRohrnetzBauteil> bauteile)
        {
            // Skips null or empty ids and removes duplicates; two components sharing a main
            // component with id "X" yield a single "X".
            return bauteile.Where(b => !string.IsNullOrEmpty(b.HauptBauteil.ObjectId)).Select(b => b.HauptBauteil.ObjectId).Distinct();
        }

        protected virtual bool TrySelectFließwegInAktiverPerspektive(Fliesswege.IFließweg fließweg)
        {
            // A flow path is always selected with the same-flow-path flag set to true.
            return TrySelectTeilstreckenInAktiverPerspektive(fließweg.Teilstrecken, true);
        }

        protected virtual bool TrySelectTeilstreckenInAktiverPerspektive(IEnumerable<Teilstrecke> teilstrecken,
            bool? handlesBelongToSameFlowPath)
        {
            return TrySelectBauteileInAktiverPerspektive(teilstrecken.SelectMany(ts => ts.Bauteile),
                handlesBelongToSameFlowPath);
        }

        protected virtual bool TrySelectBauteileInAktiverPerspektive(IEnumerable<IRohrnetzBauteil> bauteile,
            bool? handlesBelongToSameFlowPath)
        {
            // The callbacks built in ShowBauteileWithOptionalZoom all end up here.
            var handlers = GetHandles(bauteile).ToArray();
            return TrySelectHandlesInAktiverPerspektive(handlers, handlesBelongToSameFlowPath);
        }

        public void Show(Fliesswege.IFließweg fließweg, bool zoom)
        {
            // Show keeps the caller's zoom choice; each ShowError overload below makes the same
            // call with zoom forced on.
            ShowBauteileWithOptionalZoom(fließweg, zoom);
        }

        public void Show(IEnumerable<Teilstrecke> teilstrecken, bool? handlesBelongToSameFlowPath, bool zoom)
        {
            ShowBauteileWithOptionalZoom(teilstrecken, zoom, handlesBelongToSameFlowPath);
        }

        public void Show(IEnumerable<IRohrnetzBauteil> rohrnetzBauteile, bool? handlesBelongToSameFlowPath,
            IEnumerable<string> additionalObjectIds = null, bool zoom = false)
        {
            ShowBauteileWithOptionalZoom(rohrnetzBauteile, zoom, additionalObjectIds, handlesBelongToSameFlowPath);
        }

        public void ShowError(Fliesswege.IFließweg fließweg)
        {
            ShowBauteileWithOptionalZoom(fließweg, true);
        }

        public void ShowError(IEnumerable<Teilstrecke> teilstrecken, bool? handlesBelongToSameFlowPath)
        {
            ShowBauteileWithOptionalZoom(teilstrecken, true, handlesBelongToSameFlowPath);
        }

        public void ShowError(IEnumerable<IRohrnetzBauteil> rohrnetzBauteile, bool? handlesBelongToSameFlowPath,
            IEnumerable<string> additionalObjectIds = null)
        {
            ShowBauteileWithOptionalZoom(rohrnetzBauteile, true, additionalObjectIds, handlesBelongToSameFlowPath);
        }

        /// <summary>
        /// No Teilstrecken are passed on, so AccentuateAndZoom takes its "Nullstufe" branch and
        /// works directly on these components.
        /// </summary>
        private void ShowBauteileWithOptionalZoom(IEnumerable<IRohrnetzBauteil> bauteile, bool zoom,
            IEnumerable<string> additionalObjectIds, bool? handlesBelongToSameFlowPath)
        {
            // Reuses the input if it is already an array; otherwise it is materialised once so the
            // caller's sequence is not enumerated repeatedly.
            var bauteileToSelect = bauteile as IRohrnetzBauteil[] ?? bauteile.ToArray();
            if (IsCalculationPerspectiveActive())
            {
                // Im CalcMode arbeiten wir mit Einbauteilen. Dabei ist das Repräsentant-Einbauteil zu suchen oder,
                // falls das Bauteil selbst ein Einbauteil ist, es direkt zu verwenden.
                bauteileToSelect = bauteileToSelect.Select(GetEinbauteilVonBauteil).ToArray();
            }

            // These ids serve only to drop additional ids already covered by the components. A
            // null additionalObjectIds becomes an empty list.
            var bauteilIds = bauteileToSelect.Select(b => b.HauptBauteil.ObjectId).ToArray();
            var additionalIds = (additionalObjectIds?.Where(id => !bauteilIds.Contains(id)) ?? Enumerable.Empty<string>()).ToArray();

            // The callback refuses whenever extra ids remain, and the && keeps the selection
            // attempt from running in that case.
            AccentuateAndZoom(null, bauteileToSelect, zoom,
                () => !additionalIds.Any() && TrySelectBauteileInAktiverPerspektive(bauteileToSelect, handlesBelongToSameFlowPath),
                handlesBelongToSameFlowPath, additionalIds);
        }

        private IRohrnetzBauteil GetEinbauteilVonBauteil(IRohrnetzBauteil bauteil)
        {
            // Follows Repräsentant recursively until it reaches a component without
            // sub-components. For example, an assembly whose representative is another assembly
            // with a plain representative resolves to that plain component.
            return bauteil is IBauteilMitUnterbauteilen bauteilMitUnterbauteilen
                ? GetEinbauteilVonBauteil(bauteilMitUnterbauteilen.Repräsentant)
                : bauteil;
        }

        private void ShowBauteileWithOptionalZoom(Fliesswege.IFließweg fließweg, bool zoom)
        {
            // The fixed flag true means the handle-only branch never switches to the drawing
            // perspective for a flow path.
            AccentuateAndZoom(fließweg.Teilstrecken, null, zoom, () => TrySelectFließwegInAktiverPerspektive(fließweg), true, null);
        }

        private void ShowBauteileWithOptionalZoom(IEnumerable<Teilstrecke> teilstrecken, bool zoom,
            bool? handlesBelongToSameFlowPath)
        {
            var teilstreckenArray = teilstrecken as Teilstrecke[] ?? teilstrecken.ToArray();
            // An open flag is derived from the count: zero or one Teilstrecke counts as one flow
            // path. Three Teilstrecken give false, which in the handle-only branch forces the
            // drawing perspective.
            if (!handlesBelongToSameFlowPath.HasValue)
            {
                handlesBelongToSameFlowPath = teilstreckenArray.Length <= 1;
            }

            AccentuateAndZoom(teilstreckenArray, null, zoom,
                () => TrySelectTeilstreckenInAktiverPerspektive(teilstreckenArray, handlesBelongToSameFlowPath),
                handlesBelongToSameFlowPath);
        }

        /// <summary>
        /// Uses either teilstreckenToAccentuate or einbauteileToAccentuate; the components are used
        /// only when no Teilstrecken remain. Zooming happens last, on the full id list, whichever
        /// branch did the selection.
        /// </summary>
        private void AccentuateAndZoom(IEnumerable<Teilstrecke> teilstreckenToAccentuate,
            IEnumerable<IRohrnetzBauteil> einbauteileToAccentuate,
            bool zoomHandles, System.Func<bool> callback, bool? handlesBelongToSameFlowPath,
            IEnumerable<string> additionalObjectIds = null)
        {
            var teilstrecken = (teilstreckenToAccentuate ?? new Teilstrecke[0]).ToArray();
            var editableTeilstrecken = (TryGetAvailableTeilstrecken() ?? Enumerable.Empty<Teilstrecke>()).ToArray();
            // Maps each requested Teilstrecke to the editable instance with the same
            // TeilstreckenId, so later checks see the editable objects.
            var knownTeilstrecken = teilstrecken.Select(
                    ts => editableTeilstrecken.FirstOrDefault(ets =>  ets.TeilstreckenId == ts.TeilstreckenId))
                .Where(sts => sts != null).ToArray();

            if (knownTeilstrecken.Length != teilstrecken.Length)
            {
                // Ein Teil desr Teilstrecken sind nicht in der editierbaren Liste enthalten. 
                // Das kann der Fall sein, wenn der Abfluss überschrieben wurde.
                knownTeilstrecken = teilstrecken;
            }

            IRohrnetzBauteil[] bauteile;
            if (!knownTeilstrecken.Any())
            {
                // "Nullstufe": letzter Versuch - überreichte Einbauteile auswählen.
                var bauteiligTeilstrecken = einbauteileToAccentuate != null
                    ? einbauteileToAccentuate.ToArray()
                    : new IRohrnetzBauteil[0];
                bauteile = bauteiligTeilstrecken.Distinct().ToArray();
            }
            else
            {
                // Generated components are left out here. They are mapped back to drawn ones only
                // when object ids are built.
                bauteile = knownTeilstrecken.SelectMany(ts => ts.Bauteile.Where(b => !b.IstGeneriertesBauteil))
                    .Distinct().ToArray();
                // The neighbours replace the original Teilstrecken for the rest of the method,
                // including the edit-perspective fallback.
                if (!bauteile.Any() && knownTeilstrecken.Any())
                {
                    // 2. Versuch: Bestimme Nachbarteilstrecken anhand Auslegungsfall, wenn der Zufluss des Netzes überschrieben
                    // wurde und die einströmende Teilstrecke damit BauteileList == 0 hat.

                    // knownTeilstrecken erweitern um alle benachbarten Teilstrecken
                    knownTeilstrecken = knownTeilstrecken.SelectMany(ts =>
                            ts.AuslegungsFall.EingehendeTeilstrecken.Concat(ts.AuslegungsFall.AbgehendeTeilstrecken))
                        .Distinct().ToArray();

                    bauteile = knownTeilstrecken.SelectMany(ts => ts.Bauteile.Where(b => !b.IstGeneriertesBauteil))
                        .Distinct().ToArray();
                }
            }

            // Durch Repräsentanten von Bauteilen ersetzen
            IRohrnetzBauteil[] einbauteile = bauteile.Select(eb => eb.HauptBauteil).Distinct().ToArray();

            // Ids come from the drawn components that generated ones stand for. The einbauteile
            // above serve only the edit-perspective fallback.
            var objectIdsToSelect = GetObjectIdsToAccentuate(bauteile).ToArray();
            var additionalIds = new string[] {};
            if (additionalObjectIds != null)
            {
                // Extra ids already in the selection are dropped. Any remaining one forces
                // handle-only selection below.
                additionalIds = additionalObjectIds.Where(id => objectIdsToSelect.All(objId => objId != id)).ToArray();
                objectIdsToSelect = objectIdsToSelect.Concat(additionalIds).ToArray();
            }

            ClearSelectedHandles();
            // In the drawing perspective plain handles are always selected and the callback is not
            // invoked.
            var forceHandleOnlySelection = additionalIds.Any() || IsDrawingPerspectiveActive();

            // The callback selects as a side effect. When it succeeds, nothing else is selected
            // here.
            if (!forceHandleOnlySelection && !callback())
            {
                // Teilstrecken are used only if every one is in the editable list. Otherwise the
                // main components are checked against all components of the editable Teilstrecken.
                if (knownTeilstrecken.Any() && SindTeilstreckenImEditierModusAuswählbar(knownTeilstrecken))
                {
                    ActivateEditPerspective();
                    SetSelectedTeilstrecken(knownTeilstrecken, handlesBelongToSameFlowPath);
                }
                else if (SindAlleBauteileImEditierModusAuswählbar(einbauteile))
                {
                    ActivateEditPerspective();
                    SetSelectedBauteile(einbauteile, handlesBelongToSameFlowPath);
                }
                else
                {
                    // Neither edit-perspective selection is possible, so plain handles are
                    // selected instead.
                    forceHandleOnlySelection = true;
                }
            }

            if (forceHandleOnlySelection)
            {
                // Null is treated like false here.
                if (handlesBelongToSameFlowPath != true)
                {
                    // Falls die handles zu unterschiedlichen Fließwegen gehören, muss erzwungen in die Zeichnung gewechselt werden.
                    ActivateDrawingPerspective();
                }

                SetSelectedHandles(objectIdsToSelect, handlesBelongToSameFlowPath);
            }

            // Zooms on all object ids, the additional ones included.
            if (zoomHandles)
            {
                ZoomHandles(objectIdsToSelect);
            }
        }

        /// <summary>
        /// Zooms without touching the selection or the perspective. It uses each non-generated
        /// component's own ObjectId, not its main component's id.
        /// </summary>
        public void Zoom(IEnumerable<Teilstrecke> teilstrecken)
        {
            var objectIdsToAccentuate = teilstrecken
                .SelectMany(ts => ts.Bauteile.Where(b => !b.IstGeneriertesBauteil)).Distinct()
                .Select(b => b.ObjectId).ToArray();
            ZoomHandles(objectIdsToAccentuate);
        }

        /// <summary>
        /// One component may expand to several drawn components. Duplicates are removed before
        /// mapping to ids, so two components sharing a main component can still give repeated ids.
        /// </summary>
        private IEnumerable<string> GetObjectIdsToAccentuate(IEnumerable<IRohrnetzBauteil> rohrnetzBauteile)
        {
            var objectIdsToAccentuate = new List<IRohrnetzBauteil>();
            foreach (var rohrnetzBauteil in rohrnetzBauteile)
            {
                objectIdsToAccentuate.AddRange(rohrnetzBauteil
                    .ErsetzeGenerierteBauteileDurchZugehörigeGezeichneteBauteile());
            }

            return objectIdsToAccentuate.Distinct().Select(b => b.HauptBauteil.ObjectId);
        }

        private bool SindTeilstreckenImEditierModusAuswählbar(IEnumerable<Teilstrecke> teilstreckenToSelect)
        {
            var alleTeilstrecken = (TryGetAvailableTeilstrecken()?.ToArray());
            if (alleTeilstrecken == null)
            {
                return false;
            }

            // True when every requested Teilstrecke is contained in the editable list by Equals;
            // an empty request also yields true.
            return !teilstreckenToSelect.Where(ts => !alleTeilstrecken.Contains(ts)).ToArray().Any();
        }

        private bool SindAlleBauteileImEditierModusAuswählbar(IEnumerable<IRohrnetzBauteil> rohrnetzBauteile)
        {
            var alleTeilstrecken = TryGetAvailableTeilstrecken()?.ToArray();
            if (alleTeilstrecken == null)
            {
                return false;
            }

            var bauteile = rohrnetzBauteile.ToArray();
            var alleBauteile = alleTeilstrecken.SelectMany(ts => ts.Bauteile).Distinct().ToArray();
            // Every component must appear among all components of the editable Teilstrecken,
            // generated ones included. A single missing component rejects the whole set.
            if (!bauteile.All(ts => alleBauteile.Contains(ts)))
            {
                return false;
            }

            return true;
        }
    }
}
