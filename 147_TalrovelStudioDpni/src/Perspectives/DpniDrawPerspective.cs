/*
 * Provides the drawing perspective, which brings the Dpni selection back into the CAD selection
 * when it is entered from the edit view. On activation it reads the selected trade's current
 * selection first, then runs the base activation and clears all accentuations. After that it
 * selects the matching CAD handles, but only if the previous perspective was the edit one. On
 * deactivation it stores the current layer state before running the base deactivation.
 */
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.Services;
using Talrovel.Core.Calculation.Ui;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.Repositories;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.Perspectives;

namespace Talrovel.Studio.Dpni.Perspectives
{
    internal class DpniDrawPerspective : Perspective, IDpniPerspective
    {
        public override string Displayname => "Zeichnen";
        public static string Id => "DpniDrawPerspective";

        public PerspectiveType PerspectiveType => PerspectiveType.Draw;

        private readonly ICadDocument _cadDocument;
        private readonly ICadAccentuationService _cadAccentuationService;
        private readonly DocumentContext _documentContext;

        public DpniDrawPerspective(ICadDocument cadDocument, ICadAccentuationService cadAccentuationService, DocumentContext documentContext)
        {
            _cadDocument = cadDocument;
            _cadAccentuationService = cadAccentuationService;
            _documentContext = documentContext;
        }

        // Überschreiben der Aktivierung wegen Editor-Interaktion (Historieninhalte können nach Aktivierung schon gelöscht sein!)
        public override void OnActivation(Perspective altePerspektive)
        {
            // Keeps only keys that are non-empty and not GrayedOut. For example, {"A": other type,
            // "B": GrayedOut, "": other type} gives ["A"]. The result is null when there is no
            // selected trade or UI.
            var currentSelection = _documentContext.SelectedTrade?.DpniUi?.Selection.GetCurrentSelection()
                                                                                    .Where(kv => kv.Value != HighlightType.GrayedOut 
                                                                                                 && !string.IsNullOrEmpty(kv.Key))
                                                                                    .Select(kv => kv.Key).ToArray();
            base.OnActivation(altePerspektive);

            // Accentuations are cleared on every activation, after the base activation has run.
            _cadAccentuationService.ClearAccentuations(true);

            // Because && short-circuits, altePerspektive is read only when a selection was
            // captured.
            if (currentSelection != null && altePerspektive.Id == DpniEditPerspective.Id)
            {
                // If every key was filtered out, the array is empty, and an empty CAD selection is
                // still set.
                var handles = currentSelection.Select(h => new CadHandle(h)).ToArray();
                _cadDocument.SetSelectedHandles(handles);
            }
        }

        public override void OnDeactivation(Perspective neuePerspektive)
        {
            // The layer state is stored before the base deactivation runs.
            _cadDocument.Drawing.Layers.StoreCurrentLayerState(_cadDocument);
            base.OnDeactivation(neuePerspektive);
        }
    }
}
