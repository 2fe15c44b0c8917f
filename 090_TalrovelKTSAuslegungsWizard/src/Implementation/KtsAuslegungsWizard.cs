/*
 * Runs the KTS design wizard as a modal WPF dialog and turns the user's selected calculation
 * result into a station-plus-accessories output. Execute builds a start page from the input
 * through StartPageFactory, which also yields the document state controller. That controller's
 * start and finish events are relayed as CalculationEvent while the dialog runs, and its selected
 * result is queried after the dialog closes. Material determination on that result supplies the
 * accessory list, and the ThermoBox product is returned separately.
 */
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Products;
using Talrovel.KTS.AuslegungsWizard.Contracts;
using Talrovel.KTS.Contracts;
using Talrovel.KTS.Services;
using Talrovel.KTS.Services.Materialermittlung;
using Talrovel.KTS.UI.Contracts;
using Talrovel.KTS.UI.ViewModels.WizardPages;
using Talrovel.KTS.Products.Repositories;
using System;
using System.Linq;
using System.Windows;
using Talrovel.Common.WPF.Wizards;
using Talrovel.Common.WPF.Wizards.ViewModels;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.UI.KtsDocument;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.KTS.AuslegungsWizard.Implementation
{
    public class KtsAuslegungsWizard : IKtsAuslegungsWizard
    {
        #region Fields

        private readonly Core.Material.Contracts.IMaterialRepository _materialRepository;
        private readonly IProduktfolgenRepository _produktfolgenRepository;
        private readonly string _programDataPath;
        private readonly IProductData _productData;

        #endregion Fields
        #region Events

        public event CalculationEventHandler CalculationEvent;

        #endregion Events

        #region Constructors

        /// <summary>
        /// The Produktfolgen adapter is built once here, so its groups are read from productData at
        /// construction and not on each Execute call.
        /// </summary>
        public KtsAuslegungsWizard(IProductData productData, IMaterialRepository materialRepository, string programDataPath)
        {
            _produktfolgenRepository = new KtsProduktfolgenAdapter(productData);
            _productData = productData;
            _materialRepository = materialRepository;
            _programDataPath = programDataPath;
        }

        #endregion Constructors

        #region Methods

        public KtsAuslegungsOutput Execute(KtsAuslegungsInput input)
        {
            // The resources are loaded by WPF pack URI from GlobalResources.xaml in the assembly
            // that contains KtsWizardPageViewModel.
            var viewsAssemblyName = typeof(KtsWizardPageViewModel).Assembly.FullName;
            var pack = $"pack://application:,,,/{viewsAssemblyName};component/GlobalResources.xaml";

            var resourceDictionary = new ResourceDictionary { Source = new Uri(pack) };

            // This must run before ShowDialog because it also supplies the controller whose
            // selected result is read after the dialog closes.
            var startPageViewModel = CreateStartPageViewModel(input, out var documentStateController);
            var wizard = new Talrovel.Common.WPF.Wizards.Wizard();
            var wizardResult = wizard.ShowDialog(startPageViewModel, false, 900, 1700,
                ResizeMode.CanResizeWithGrip, resourceDictionary, 900, 1700);

            // A confirmed dialog without a selected result is treated like a cancel, so callers
            // must handle null.
            if (!wizardResult || documentStateController.SelectedBerechnungsErgebnis == null)
            {
                // Falls der Auslegungs-Wizard abgebrochen wurde:
                return null;
            }

            var berechnungsergebnis = documentStateController.SelectedBerechnungsErgebnis;
            // Each determined item except the one with the ThermoBox's Datanorm link becomes a
            // KtsZubehörLink, with Anzahl becoming Menge; three items including the ThermoBox give
            // two accessories.
            var materialermittlung = new KtsMaterialErmittlungsService(_productData);

            // ThermoBox wurde bereits ausgewählt
            var zubehör = materialermittlung.ErmittleMaterial(berechnungsergebnis)
                .Where(m => m.DatanormLink != berechnungsergebnis.KtsBaugruppe.ThermoBox.Produkt.DatanormLink)
                .Select(m => new KtsZubehörLink(m.DatanormLink, m.Anzahl)).ToArray();

            return new KtsAuslegungsOutput
            {
                FrischwasserStation = berechnungsergebnis.KtsBaugruppe.ThermoBox.Produkt.DatanormLink,
                Zubehör = zubehör
            };
        }

        /// <summary>
        /// Builds the options, creates the start page with the offered stations, and subscribes
        /// this wizard to the controller of a freshly created factory.
        /// </summary>
        private WizardPageViewModel CreateStartPageViewModel(KtsAuslegungsInput input, out IKtsDocumentStateController documentStateController)
        {
            var startPageFactory =
            new StartPageFactory(_produktfolgenRepository, _materialRepository,
                _programDataPath, _productData.TechnischeDatenRepository, _productData);
            var berechnungsOptionen = new BerechnungsOptionen();

            SetAuslegungsInput(input, berechnungsOptionen);

            var result = startPageFactory.CreateStartPage(berechnungsOptionen, input.VerfügbareFrischwasserstationen);
            documentStateController = startPageFactory.KtsDocumentStateController;
            documentStateController.CalculationStarted += DocumentStateController_CalculationStarted;
            // Both events share one handler, so subscribers tell start from finish only by
            // CalculationFinished.
            documentStateController.CalculationFinished += DocumentStateController_CalculationStarted;
            return result;
        }

        private void SetAuslegungsInput(KtsAuslegungsInput auslegungsInput, BerechnungsOptionen berechnungsOptionen)
        {
            berechnungsOptionen.ThermoBoxOptionen.TemperaturPWH = auslegungsInput.PwhTemperatur;
            berechnungsOptionen.ThermoBoxOptionen.TemperaturPWC = auslegungsInput.PwcWinterTemperatur;
            berechnungsOptionen.ThermoBoxOptionen.SpitzenvolumenstromNachDIN = auslegungsInput.SpitzenVolumenstrom;
            // The default profile keeps its other settings; only the circulation flow and, below,
            // PwhCSpreizung are overwritten.
            var zirkulationsProfil = ZirkulationsProfil.CreateDefaultProfile();
            zirkulationsProfil.ZirkulationsVolumenstrom = auslegungsInput.ZirkulationsVolumenstrom;
            berechnungsOptionen.ZirkulationsProfil = zirkulationsProfil;
            berechnungsOptionen.ZirkulationsProfil.PwhCSpreizung = auslegungsInput.ZirkulationsSpreizung;
        }

        private void DocumentStateController_CalculationStarted(object sender, KtsCalculationEventArgs e)
        {
            // The sender stays the controller, not this wizard; with no subscribers nothing is
            // raised.
            CalculationEvent?.Invoke(sender, new CalculationEventArgs(e.CalculationFinished));
        }


        #endregion Methods
    }
}
