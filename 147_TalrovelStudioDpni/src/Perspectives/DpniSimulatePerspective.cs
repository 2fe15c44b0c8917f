/*
 * Provides the read-only simulate perspective, set up with a drawing-settings file. It adds
 * activation behaviors that clear the CAD handle selection and apply the simulate layer settings.
 * It also clears all accentuations before both the base activation and the base deactivation, so
 * none are carried into or out of this view.
 */
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.CadApi.Services;
using Talrovel.Core.Calculation.Ui;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.Perspectives;
using Talrovel.Studio.Engine.Perspectives;

namespace Talrovel.Studio.Dpni.Perspectives
{
    internal class DpniSimulatePerspective : CadReadOnlyPerspective, IDpniPerspective
    {
        public override string Displayname => "Simulieren";
        public static string Id => "DpniSimulatePerspective";

        public PerspectiveType PerspectiveType => PerspectiveType.Simulate;

        private readonly ICadAccentuationService _cadAccentuationService;
        private const string DrawingSettingToActivate = "DrawingSettings_SimulierenPerspective.xml";
        private const string LayerSettingsToActivate = "LayerSettings_SimulierenPerspektive.xml";

        public DpniSimulatePerspective(IApplicationFolders applicationFolders, ICadDocument cadDocument, ICadAccentuationService cadAccentuationService) : base(applicationFolders, cadDocument, DrawingSettingToActivate)
        {
            _cadAccentuationService = cadAccentuationService;
            // The lambda ignores its argument and uses the cadDocument constructor parameter
            // directly; no field is kept for it.
            AddActivationBehavior(new ActivationBehavior(_ => { cadDocument.ClearSelectedHandles(); }));
            AddActivationBehavior(new LayerSettingsActivationBehavior(LayerSettingsToActivate, applicationFolders, cadDocument));
        }

        public override void OnActivation(Perspective altePerspektive)
        {
            // This clears accentuations before the base activation, whereas DpniDrawPerspective
            // clears them after.
            _cadAccentuationService.ClearAccentuations(true);
            base.OnActivation(altePerspektive);
        }

        public override void OnDeactivation(Perspective neuePerspektive)
        {
            _cadAccentuationService.ClearAccentuations(true);
            base.OnDeactivation(neuePerspektive);
        }
    }
}
