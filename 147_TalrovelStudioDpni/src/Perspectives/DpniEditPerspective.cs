/*
 * Provides the read-only edit perspective, which is set up with a drawing-settings file and a
 * layer-settings activation behavior. On activation it captures the CAD handle selection, then
 * runs the base activation and clears the CAD selection while redraw and actions are disabled.
 * When the previous perspective is the draw one, it passes the captured handles to the selected
 * trade's Dpni selection as components. Together with DpniDrawPerspective, this moves a selection
 * back and forth between CAD handles and Dpni components. On deactivation it clears accentuations.
 */
using System.Linq;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.CadApi.Services;
using Talrovel.Core.Calculation.Ui;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Studio.CadApi.CustomizingHandling.DrawingSettings;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.Perspectives;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.Perspectives;

namespace Talrovel.Studio.Dpni.Perspectives
{
    internal class DpniEditPerspective : CadReadOnlyPerspective, IDpniPerspective
    {
        private const string LayerSettingsToActivate = "LayerSettings_EditierenPerspective.xml";
        const string DrawingSettingToActivate = "DrawingSettings_EditierenPerspective.xml";

        private readonly ICadDocument _cadDocument;
        private readonly ICadAccentuationService _cadAccentuationService;
        private readonly DocumentContext _documentContext;

        public override string Displayname => "Editieren";
        public static string Id => "DpniEditPerspective";
        public PerspectiveType PerspectiveType => PerspectiveType.Edit;

        public DpniEditPerspective(IApplicationFolders applicationFolders, ICadDocument cadDocument,
            ICadAccentuationService cadAccentuationService,
            DocumentContext documentContext) : base(applicationFolders, cadDocument, DrawingSettingToActivate)
        {
            _cadDocument = cadDocument;
            _cadAccentuationService = cadAccentuationService;
            _documentContext = documentContext;

            AddActivationBehavior(
                new LayerSettingsActivationBehavior(LayerSettingsToActivate, applicationFolders, cadDocument));
        }

        // Überschreiben der Aktivierung wegen Editor-Interaktion (Historieninhalte können nach Aktivierung schon gelöscht sein!)
        public override void OnActivation(Perspective altePerspektive)
        {
            // ToArray copies the handles, so clearing the CAD selection later does not change the
            // captured list.
            var previousSelection = _cadDocument.GetSelectedHandles().ToArray() ?? [];
            base.OnActivation(altePerspektive);

            // The selection is cleared inside the section, which ends when the using block
            // disposes it.
            using (new DisableRedrawAndActionsSection(_cadDocument.Drawing))
            {
                _cadDocument.SetSelectedHandles([]);
            }

            // The selection carries over only from the draw view. Replace mode discards any
            // earlier Dpni selection (the existing selection is not respected).
            if (altePerspektive?.Id == DpniDrawPerspective.Id)
            {
                // This is skipped without error when there is no selected trade or UI; an empty
                // captured array is still passed on.
                _documentContext.SelectedTrade?.DpniUi?.Selection.SelectComponents(previousSelection, DpniSelectionMode.Component, false);
            }
        }

        public override void OnDeactivation(Perspective neuePerspektive)
        {
            // Accentuations are cleared before the base deactivation; on a switch to the draw
            // view, DpniDrawPerspective clears them again on activation.
            _cadAccentuationService.ClearAccentuations(true);
            base.OnDeactivation(neuePerspektive);
        }
    }
}
