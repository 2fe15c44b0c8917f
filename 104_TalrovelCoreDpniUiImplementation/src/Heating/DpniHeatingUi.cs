/*
 * Provides the heating-specific user interface over a DpniHeating model. It builds the mass flow
 * grid, the setting list and flowpath controls, opens the options dialog and the options wizard,
 * and creates the quick-fix factory, analysis rules, report printer and property-grid dependency
 * objects. Most collaborators get lambdas instead of values, so options, results and the pipe
 * sequence provider are read when used rather than when wired. Edited options go from a view model
 * through a converter into Dpni.SetOptions, wrapped by the base class's OnOptionenChanged.
 */
using Talrovel.Api.Upw;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Installation;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.QuickFixes;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.ViewManagement;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Dpni.Implementation.Heating;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Ui.Implementation.Shared;
using Talrovel.Core.Dpni.Ui.Implementation.Shared.QuickFixes;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Rohrfolgen;
using Talrovel.Core.Hydraulic.Heizung.Services.NetzwerkAnalyse;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Diagramme;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.Hydraulic.UI.Heizung;
using Talrovel.Core.Hydraulic.UI.Heizung.Converters;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.Diagramme;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Heizung.Views;
using Talrovel.Core.Hydraulic.UI.Heizung.Views.Massenstrom;
using Talrovel.Core.Hydraulic.UI.Heizung.Views.PropertyGrid.Dependencies;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Repositories;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Printing.UI;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;

namespace Talrovel.Core.Dpni.Ui.Implementation.Heating;

public class DpniHeatingUi : DpniUiBaseWithOptions<HeizungsOptionenViewModel, HeizungsOptionen>
{
	private readonly IMaterialRepository _materialRepository;

	/// <summary>
	/// Created on the first GetControl request for the mass flow grid; every later request returns
	/// that same instance.
	/// </summary>
	private readonly Lazy<MassflowGridControl> _massflowGridControl;

	/// <summary>
	/// Built with this instance and shared by the options dialog, the wizard and
	/// SelectMaterialConfiguration, so all three report option changes through one handler.
	/// </summary>
	private readonly OptionsChangedHandler _optionsChangedHandler;

	/// <summary>
	/// Cached the same way as the mass flow grid, on the first GetControl request for the setting
	/// list.
	/// </summary>
	private readonly Lazy<Talrovel.Core.Hydraulic.UI.Fluid.Views.Einstellliste.EinstellListePanelControl> _settingListControl;

	/// <summary>
	/// The cast is not an "as", so a selection whose result is not a heating result fails with
	/// an InvalidCastException rather than yielding null; null is returned only when no result
	/// exists yet.
	/// </summary>
	private IHeizungsAuslegungsErgebnis? HeizungsAuslegungsErgebnis => (IHeizungsAuslegungsErgebnis?)base.InternalSelection.AuslegungsErgebnis;

	/// <summary>
	/// The materialRepository parameter is stored only for the options wizard; HeizungsUI is
	/// initialised from the heating model's own product-data repository instead.
	/// </summary>
	public DpniHeatingUi(DpniHeating dpniHeating, Action<IEnumerable<string>> zoomHandlesFunc, Func<IComponentSelectionService> componentSelectionServiceFactory, Action<AnalyticalResult> createAnalyseLegend, bool activateInternalMessageView, IMaterialRepository materialRepository, IEnumerable<MaterialConfiguration> availableMaterialConfigurations, AssortmentId assortmentId)
		: base(dpniHeating, createAnalyseLegend, componentSelectionServiceFactory, activateInternalMessageView, availableMaterialConfigurations, assortmentId)
	{
		_materialRepository = materialRepository;
		// The zoom callback is set on the shared selection object here, before any control binds
		// to that selection.
		base.InternalSelection.ZoomHandlesFunc = zoomHandlesFunc;
		_optionsChangedHandler = new OptionsChangedHandler(this);
		HeizungsUI.Init(dpniHeating.DpniProductData.MaterialRepository);
		_massflowGridControl = new Lazy<MassflowGridControl>(CreateMassflowGridControl);
		_settingListControl = new Lazy<Talrovel.Core.Hydraulic.UI.Fluid.Views.Einstellliste.EinstellListePanelControl>(CreateSettingListControl);
	}

	public override IQuickFixFactory CreateIQuickFixFactory()
	{
		// Passes ShowOptionDialog and GetAlleTeilstrecken as method groups, so a quick fix can
		// open the options dialog and read the current pipe sections whenever it runs.
		return new DpniQuickFixFactory(ShowOptionDialog, GetAlleTeilstrecken, base.ComponentSelectionServiceFactory, GetBauteileEigenschaftenDependencies, this);
	}

	public override object GetControl(ControlId controlId)
	{
		// Only the mass flow and setting list ids are answered from the cached Lazy instances;
		// CreateControls registers the factory methods themselves, not these Lazy objects.
		if (DpniHeatingControls.Massflows.Equals(controlId))
		{
			return _massflowGridControl.Value;
		}
		if (DpniHeatingControls.SettingList.Equals(controlId))
		{
			return _settingListControl.Value;
		}
		return base.GetControl(controlId);
	}

	public override bool IsControlValid(ControlId controlId)
	{
		// The map is rebuilt on every call, and both entries need a project state of at least
		// Calculated, so before calculation both controls report invalid. Any other id,
		// FlowpathData included, is decided by the base class.
		Dictionary<ControlId, Func<bool>> dictionary = new Dictionary<ControlId, Func<bool>>
		{
			{
				DpniHeatingControls.Massflows,
				() => base.Dpni.ProjectState >= ProjectState.Calculated
			},
			{
				DpniHeatingControls.SettingList,
				() => base.Dpni.ProjectState >= ProjectState.Calculated
			}
		};
		if (dictionary.ContainsKey(controlId))
		{
			return dictionary[controlId]();
		}
		return base.IsControlValid(controlId);
	}

	public override async Task<bool> PrintHydraulicReportAsync(string applicationConfigDirectory, string userConfigDirectory, string defaultOptionsDirectory, string tempDirectory, string privateDocumentsDirectory, string applicationVersion, IUserDataRepository userDataRepository, Func<ProjektDeckblatt> getProjektDeckblatt, Func<SeitenLayoutOptionen> getSeitenLayoutOptionen, Func<bool> editProjectData, Func<string, bool> editApplicationData, IntPtr ownerWindowHandle, IEnumerable<Talrovel.Core.CadCtrl.PlaneInfo> planeInfos)
	{
		// A new printer is built for every print. The options view model and the pipe sequence
		// provider go in as lambdas. The design result is cast directly, so a result that is not a
		// heating result throws, while a missing result reaches the printer as null.
		DpniHeating dpni = (DpniHeating)base.Dpni;
		UpwDocument network = dpni.Network;
		return await new HeatingHydraulicReportPrinter(dpni.ProductData, dpni.DpniProductData.MaterialRepository, () => CachedOptionenViewModel, () => dpni.GetRohrfolgeProvider(), applicationConfigDirectory, userConfigDirectory, defaultOptionsDirectory, tempDirectory, privateDocumentsDirectory, applicationVersion, userDataRepository, dpni.Messages, DpniUiBase.MessageGroupProvider, network, planeInfos, dpni.DpniProductData.ManufacturerRepository, RaumRepository, dpni.GetMaterialConfiguration().Derivat).PrintHydraulicReportAsync(getProjektDeckblatt, getSeitenLayoutOptionen, editProjectData, editApplicationData, (IHeizungsAuslegungsErgebnis)dpni.AuslegungsErgebnis, ownerWindowHandle, GetKennlinienDependencies(), GetTeilstreckenTabellenDependencies(), dpni.DocumentFileName, PrintService_PrintFileExported);
	}

	public override async Task<bool> ExportHydraulicReportAsync(string applicationConfigDirectory, string userConfigDirectory, string defaultOptionsDirectory, string tempDirectory, string privateDocumentsDirectory, string applicationVersion, IUserDataRepository userDataRepository, Func<ProjektDeckblatt> getProjektDeckblatt, Func<SeitenLayoutOptionen> getSeitenLayoutOptionen, Func<bool> editProjectData, Func<string, bool> editApplicationData, IntPtr ownerWindowHandle, IEnumerable<Talrovel.Core.CadCtrl.PlaneInfo> planeInfos)
	{
		// The printer is built exactly as for printing; only the final call, export instead of
		// print, differs.
		DpniHeating dpni = (DpniHeating)base.Dpni;
		UpwDocument network = dpni.Network;
		return await new HeatingHydraulicReportPrinter(dpni.ProductData, dpni.DpniProductData.MaterialRepository, () => CachedOptionenViewModel, () => dpni.GetRohrfolgeProvider(), applicationConfigDirectory, userConfigDirectory, defaultOptionsDirectory, tempDirectory, privateDocumentsDirectory, applicationVersion, userDataRepository, dpni.Messages, DpniUiBase.MessageGroupProvider, network, planeInfos, dpni.DpniProductData.ManufacturerRepository, RaumRepository, dpni.GetMaterialConfiguration().Derivat).ExportHydraulicReportAsync(getProjektDeckblatt, getSeitenLayoutOptionen, editProjectData, editApplicationData, (IHeizungsAuslegungsErgebnis)dpni.AuslegungsErgebnis, ownerWindowHandle, GetKennlinienDependencies(), GetTeilstreckenTabellenDependencies(), dpni.DocumentFileName, PrintService_PrintFileExported);
	}

	public override Task<bool> ExportLorrivanSimulationReportAsync(string applicationConfigDirectory, string userConfigDirectory, string defaultOptionsDirectory, string tempDirectory, string privateDocumentsDirectory, string applicationVersion, IUserDataRepository userDataRepository, Func<ProjektDeckblatt> getProjektDeckblatt, Func<SeitenLayoutOptionen> getSeitenLayoutOptionen, Func<bool> editProjectData, Func<string, bool> editApplicationData, IntPtr ownerWindowHandle, Talrovel.Lorrivan.Simulation.Reporting.LorrivanSimulationReportData[] lorrivanSimulationReportDatas)
	{
		// Heating networks have no Lorrivan simulation: nothing is exported, as the calculation
		// document answers for every trade but drinking water.
		return Task.FromResult(false);
	}

	public override void SelectMaterialConfiguration(MaterialConfiguration materialConfiguration)
	{
		// The order matters: the new material configuration is stored first, so the change handler
		// sees it when notified with a fresh event. Only then are the cached options discarded.
		base.Dpni.SetMaterialConfiguration(materialConfiguration);
		_optionsChangedHandler.ErfassungsOptionenChangedHandler(new Talrovel.Core.Hydraulic.Services.Events.ErfassungsOptionenChangedEvent());
		ResetCachedOptionen();
	}

	public override void ShowDialog(DialogId dialogId)
	{
		// The two checks are independent ifs, not else-if; a dialog id that matches neither does
		// nothing.
		if (dialogId == DpniDialogs.OptionsDialog)
		{
			ShowOptionDialog();
		}
		if (dialogId == DpniDialogs.OptionsWizard)
		{
			ShowOptionsWizard();
		}
	}

	public override void ShowOptionDialog(OptionsDialogPanel optionsDialogPanel = OptionsDialogPanel.Undefined)
	{
		// The options dialog needs a manufacturer id on the current options. The wizard checks the
		// options id of the material configuration instead, but shows the same message.
		if (base.Dpni.GetOptions().HerstellerId == null)
		{
			DpniGuiUtils.ShowHerstellerNotSetMessage();
			return;
		}
		HeatingOptionDialog heatingOptionDialog = new HeatingOptionDialog();
		// A fresh view model is converted from the current options each time, so closing the
		// dialog without a true result throws the edits away and leaves the options untouched.
		HeizungsOptionenViewModel optionenViewModel = CreateOptionenViewModel();
		if (heatingOptionDialog.ShowDialog(optionenViewModel, base.Dpni.DpniProductData.BauteilRepository, base.Dpni.ProductData, base.Dpni.DpniProductData.MaterialRepository, base.Dpni.DpniProductData.ManufacturerRepository, _optionsChangedHandler, new DefaultHydraulicOptionen(GetDefaultOptionen()), optionsDialogPanel, base.Dpni.TeilstreckenModell) == true)
		{
			OnOptionenViewModelChanged(optionenViewModel);
		}
	}

	protected override IAnalyseRuleRepository CreateAnalyseRuleRepository()
	{
		// The rules get lambdas, so each evaluation reads the current pipe sections, design
		// result, calculation options and pipe sequence provider.
		return new HeizungsAnalyseRuleRepository(GetAlleTeilstrecken, () => (IHeizungsAuslegungsErgebnis)base.Dpni.AuslegungsErgebnis, () => base.Dpni.GetCalculationOptions(), base.Dpni.GetRohrfolgeProvider);
	}

	protected override void CreateControls(Dictionary<ControlId, DpniControlInformation> controls)
	{
		base.CreateControls(controls);
		// Dictionary.Add throws if the key is already present, so the base registration must not
		// contain these three ids. All three are gated on a project state of at least Calculated.
		controls.Add(DpniHeatingControls.Massflows, new DpniControlInformation(CreateMassflowGridControl, () => base.Dpni.ProjectState >= ProjectState.Calculated));
		controls.Add(DpniHeatingControls.SettingList, new DpniControlInformation(CreateSettingListControl, () => base.Dpni.ProjectState >= ProjectState.Calculated));
		controls.Add(DpniBaseControls.FlowpathData, new DpniControlInformation(CreateFlowpathDataView, () => base.Dpni.ProjectState >= ProjectState.Calculated));
	}

	protected override BauteilEigenschaftenDependencies GetBauteileEigenschaftenDependencies()
	{
		DpniHeating dpni = (DpniHeating)base.Dpni;
		// The dependencies mix two sources: the stored calculation options, read through
		// GetCalculationOptions, and the cached options view model. Flow path lookup gives null
		// through the null-conditional while no heating result exists.
		return new HeizungsBauteilEigenschaftenDependencies(() => dpni.ProductData, base.Dpni.DpniProductData.MaterialRepository, base.Dpni.DpniProductData.ManufacturerRepository, base.Dpni.AktiveProduktfolgenRepository, GetAlleTeilstrecken, (IEndbauteil endbauteil) => HeizungsAuslegungsErgebnis?.GetFließwege(endbauteil), RequestProjectEvaluation, () => ((HeizungsOptionen)dpni.GetCalculationOptions()).HeizungsBerechnungsOptionen.SystemTemperaturOptions, () => CachedOptionenViewModel.HeizungsHydraulischerAbgleichOptionenViewModel, () => CachedOptionenViewModel.HeizungsBauteileOptionenViewModel, () => HeizungsOptionenViewModelToOptionenConverter.Convert(CachedOptionenViewModel.DezentraleTweOptionenViewModel), () => ((HeizungsOptionen)dpni.GetCalculationOptions()).HeizungsBerechnungsOptionen.DimensioningOptions, new DefaultProductInformationSourceRepository(), base.Dpni.DpniProductData.BauteilRepository, RaumRepository);
	}

	protected override IKennlinienDependencies GetKennlinienDependencies()
	{
		// Both view-model getters are lambdas, so characteristic curves reflect the cached options
		// at the moment they are drawn.
		return new HeizungsKennlinienDependencies(base.Dpni.DpniProductData.MaterialRepository, base.Dpni.DpniProductData.ManufacturerRepository, () => CachedOptionenViewModel.HeizungsHydraulischerAbgleichOptionenViewModel, () => CachedOptionenViewModel.HeizungsDimensionierungsOptionenViewModel);
	}

	protected override INennweitenVerteilungDependencies GetNennweitenVerteilungDependencies()
	{
		return new HeizungsNennweitenVerteilungDependencies();
	}

	protected override IEditorViewModelDependencies GetTeilstreckenEigenschaftenDependencies()
	{
		DpniHeating dpni = (DpniHeating)base.Dpni;
		// Each lookup reads the current calculation options and picks the option for the given
		// section type and medium. Changed options take effect without rebuilding these
		// dependencies.
		return new HeizungsTeilstreckenEigenschaftenDependencies(dpni.ProductData, base.Dpni.DpniProductData.ManufacturerRepository, (TeilstreckenTyp typ, Medium medium) => ((HeizungsOptionen)dpni.GetCalculationOptions()).HeizungsBerechnungsOptionen.DimensioningOptions.TeilstreckenTypSpezifischeOptionen.GetOption(typ, medium), GetAlleTeilstrecken, () => (HeizungsRohrfolgeProvider)dpni.GetRohrfolgeProvider(), RequestProjectEvaluation);
	}

	private MassflowGridControl CreateMassflowGridControl()
	{
		// The grid's DataContext is the shared selection. The simultaneity id getter is a method
		// group, so every read reflects the current calculation options.
		MassflowGridControl massflowGridControl = new MassflowGridControl
		{
			DataContext = base.Selection,
			GleichzeitigkeitIdGetter = GetAktiveGleichzeitigkeit
		};
		// The path resolves against the selection set as DataContext. OneWay copies the selected
		// section into the grid, and IsAsync makes WPF fetch the value off the UI thread.
		Binding binding = new Binding("SelectedTeilstrecke")
		{
			Mode = BindingMode.OneWay,
			IsAsync = true
		};
		massflowGridControl.SetBinding(MassflowGridControl.TeilstreckeProperty, binding);
		return massflowGridControl;
	}

	private string GetAktiveGleichzeitigkeit()
	{
		// The options are cast directly to HeizungsOptionen, so options of any other type throw an
		// InvalidCastException here.
		return ((HeizungsOptionen)base.Dpni.GetCalculationOptions()).HeizungsBerechnungsOptionen.TrinkwasserErwärmungsOptionen.GleichzeitigkeitId;
	}

	private Talrovel.Core.Hydraulic.UI.Fluid.Views.Einstellliste.EinstellListePanelControl CreateSettingListControl()
	{
		Talrovel.Core.Hydraulic.UI.Fluid.Views.Einstellliste.EinstellListePanelControl settingListPanelControl = new Talrovel.Core.Hydraulic.UI.Fluid.Views.Einstellliste.EinstellListePanelControl
		{
			DataContext = base.Selection
		};
		// The design result flows only from the selection into the list; the list never writes it
		// back.
		Binding binding = new Binding("AuslegungsErgebnis")
		{
			Mode = BindingMode.OneWay,
			IsAsync = true
		};
		settingListPanelControl.SetBinding(Talrovel.Core.Hydraulic.UI.Fluid.Views.Einstellliste.EinstellListePanelControl.AuslegungsErgebnisProperty, binding);
		// TwoWay means components picked in the setting list are written back to the selection's
		// SelectedBauteile, not just displayed.
		Binding binding2 = new Binding("SelectedBauteile")
		{
			Mode = BindingMode.TwoWay,
			IsAsync = true
		};
		settingListPanelControl.SetBinding(Talrovel.Core.Hydraulic.UI.Fluid.Views.Einstellliste.EinstellListePanelControl.SelectedBauteileProperty, binding2);
		return settingListPanelControl;
	}

	private void ShowOptionsWizard()
	{
		// The wizard's precondition is an options id on the material configuration, not the
		// manufacturer id the options dialog checks.
		if (base.Dpni.GetMaterialConfiguration().OptionsId == null)
		{
			DpniGuiUtils.ShowHerstellerNotSetMessage();
			return;
		}
		HeatingOptionsWizardDialog heatingOptionsWizardDialog = new HeatingOptionsWizardDialog();
		HeizungsOptionenViewModel heizungsOptionenViewModel = CreateOptionenViewModel();
		// This is the only place the repository passed to the constructor is used.
		if (heatingOptionsWizardDialog.ShowDialog(heizungsOptionenViewModel, base.Dpni.ProductData, _optionsChangedHandler, new DefaultHydraulicOptionen(GetDefaultOptionen()), base.Dpni.TeilstreckenModell, base.Dpni.DpniProductData.ManufacturerRepository, _materialRepository) == true)
		{
			OnOptionenViewModelChanged(heizungsOptionenViewModel);
		}
	}

	protected override HeizungsOptionenViewModel CreateOptionenViewModel()
	{
		// Converts the stored options, so each dialog opens on the values last saved through
		// SetOptions.
		return HeizungsOptionenToOptionenViewModelConverter.Convert(base.Dpni.GetOptions());
	}

	protected override HeizungsOptionenViewModel GetDefaultOptionen()
	{
		// The default options are converted the same way and handed to the dialogs wrapped in
		// DefaultHydraulicOptionen.
		return HeizungsOptionenToOptionenViewModelConverter.Convert(base.Dpni.GetDefaultOptionen());
	}

	private void OnOptionenViewModelChanged(HeizungsOptionenViewModel viewModel)
	{
		// The conversion and SetOptions run inside the delegate, so the base class decides when
		// the new options are actually written.
		OnOptionenChanged(delegate
		{
			base.Dpni.SetOptions(HeizungsOptionenViewModelToOptionenConverter.Convert(viewModel));
		});
	}
}
