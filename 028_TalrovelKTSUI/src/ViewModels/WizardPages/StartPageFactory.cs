/*
 * Builds the first page of the KTS wizard and the object graph behind it. The constructor makes
 * sure the process-wide KtsSingletonServices exists. CreateStartPage then picks the available
 * fresh-water stations and presets the heat-exchanger type. It creates one document state
 * controller and hands it, through lambdas returning that same instance, to the result page, the
 * details and grid view models and the demand determination page. That demand determination page
 * is returned as the start page.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.WPF.Wizards.ViewModels;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Products;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Products.Repositories;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.UI.Contracts;
using Talrovel.KTS.UI.KtsDocument;
using Talrovel.KTS.UI.ViewModels.Controls;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using System.Linq;

namespace Talrovel.KTS.UI.ViewModels.WizardPages
{
	// The result page shows the OxyPlot pump chart of Controls, not the older chart view model of ViewModels.
	using KennlinienChartViewModel = Controls.KennlinienChartViewModel;

	public class StartPageFactory
	{
		private readonly IMaterialRepository _materialRepository;
		private readonly ITechnischeDatenRepository _technischeDatenRepository;

		/// <summary>
		/// Holds the controller of the page set last built by CreateStartPage; it is null before
		/// the first call.
		/// </summary>
		public IKtsDocumentStateController KtsDocumentStateController { get; private set; }

		/// <summary>
		/// Creates the wizard's services on first use (KtsSingletonServices.CheckCreate) over the product data, which
		/// 208's variant search builds its stations, tanks and pipes from.
		/// </summary>
		public StartPageFactory(IProduktfolgenRepository produktfolgenRepository, IMaterialRepository materialRepository, string programDataPath,
			ITechnischeDatenRepository technischeDatenRepository, IProductData productData)
		{
			// Only the first call in the process stores these arguments; later factories reuse the
			// existing services.
			KtsSingletonServices.CheckCreate(produktfolgenRepository, materialRepository, programDataPath, technischeDatenRepository, productData);
			_materialRepository = materialRepository;
			_technischeDatenRepository = technischeDatenRepository;
		}

		public WizardPageViewModel CreateStartPage(BerechnungsOptionen berechnungsOptionen, DatanormLink[] verfügbareThermoBoxenFilter = null)
		{
            // This is recorded before the filter is replaced below, so it tells whether the caller
            // passed its own station filter.
            var filterdDatanorm = verfügbareThermoBoxenFilter != null;
			var ktsDocumentData = new KtsDocumentData
			{ BerechnungsOptionen = berechnungsOptionen };

			if (verfügbareThermoBoxenFilter == null)
			{
				// Without a filter, the product series KTS-FRISCHWASSERSTATION is used; Single
				// requires exactly one such series and throws otherwise.
				var thermoBoxenFilter = KtsSingletonServices.Instance.ProduktfolgenRepository
					.GetProduktfolgen("KTS-FRISCHWASSERSTATION").Single();

				verfügbareThermoBoxenFilter = thermoBoxenFilter.Produkte.ToArray();
			}

			var verfügbareThermoBoxen = _technischeDatenRepository.GetProdukte<IFrischwasserStation>(verfügbareThermoBoxenFilter).ToArray();

			// If all stations are tube-bundle, Rohr is selected; if all are plate, Platte is
			// selected; a mix keeps the option as it was. An empty list satisfies the first All,
			// so it selects Rohr.
			if (verfügbareThermoBoxen.All(tb =>tb.WärmetauscherAusführung == WärmetauscherAusführung.Rohrbündelerwärmer))
			{
				berechnungsOptionen.ThermoBoxOptionen.SelectedThermoBoxAusführung = ThermoBoxAusführung.Rohr;
            }
			else if (verfügbareThermoBoxen.All(tb =>tb.WärmetauscherAusführung == WärmetauscherAusführung.Plattenerwärmer))
			{
                berechnungsOptionen.ThermoBoxOptionen.SelectedThermoBoxAusführung = ThermoBoxAusführung.Platte;
            }

			// Reading Services here builds the second-level services if no earlier read did.
			var ktsDocumentStateController = new KtsDocumentStateController(
				ktsDocumentData,
				KtsSingletonServices.Instance.Services.KtsVariantenBerechnungsService, verfügbareThermoBoxen);
			KtsDocumentStateController = ktsDocumentStateController;

			var linienChartViewModel = new KennlinienChartViewModel();

			// Every lambda here returns this one controller, so every page and view model works on
			// the same document data.
			var berechnungsErgebnisWizardPage = new ZwischenErgebnisWizardPageViewModel(
				KtsSingletonServices.Instance.ProduktfolgenRepository, () => ktsDocumentStateController,
				KtsSingletonServices.Instance.Services.KtsImageGenerator,
				KtsSingletonServices.Instance.Services.KtsVariantenBerechnungsService, verfügbareThermoBoxen, _materialRepository, _technischeDatenRepository);

			var summenlinienViewModel = new SummenlinienViewModel();
			var hydraulikEnergiespeicherSchemaViewModel = new HydraulicEnergiespeicherSchemaViewModel(
				KtsSingletonServices.Instance.Services.KtsImageGenerator,
				ktsDocumentData.BerechnungsOptionen);
			var hydraulikTrinkwassererwärmerSchemaViewModel = new HydraulicTrinkwassererwärmerSchemaViewModel(
				KtsSingletonServices.Instance.Services.KtsImageGenerator,
				ktsDocumentData.BerechnungsOptionen);

			var thermoTankSchemaViewModel = new Talrovel.KTS.ViewModels.ThermotankVisualizationViewModel(
				KtsSingletonServices.Instance.Services.ThermoTankImageGenerator);

			var ergebnisDetailsViewModel = new ErgebnisDetailsViewModel(
				summenlinienViewModel,
				hydraulikTrinkwassererwärmerSchemaViewModel,
				hydraulikEnergiespeicherSchemaViewModel,
				thermoTankSchemaViewModel,
				linienChartViewModel,
				() => ktsDocumentStateController,
				KtsSingletonServices.Instance.Services.KtsImageGenerator,
				KtsSingletonServices.Instance.MaterialRepository);

			// The demand determination page receives the result page, the details, both profile
			// repositories, the determination service, the overall calculation, and whether the
			// caller filtered the station list.
			var bedarfsErmittlungViewModel
				= new BedarfsErmittlungViewModel(berechnungsErgebnisWizardPage, ergebnisDetailsViewModel,
					new ErgebnisGridViewModel(() => ktsDocumentStateController),
					KtsSingletonServices.Instance.Services.BedarfsProfilRepository, KtsSingletonServices.Instance.Services.SonderProfilRepository, KtsSingletonServices.Instance.Services.BedarfsProfilErmittlungsService, 
					KtsSingletonServices.Instance.Services.KtsBerechnungsService,() => ktsDocumentStateController, filterdDatanorm);

			return bedarfsErmittlungViewModel;
		}
	}
}
