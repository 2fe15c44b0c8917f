/*
 * Bundles three calculations, one each for potable water, waste water and heating, with their UIs
 * behind one document, and re-raises their events as document events. The private constructor
 * creates each trade's calculation and UI, stores them in a map keyed by trade, and wires their
 * events; the public constructor then either gives every trade an empty network or loads a file.
 * Shared data such as the cover sheet, planes, UI settings and document data lives in one project
 * data store, which the archive writes and reads together with the calculations. Print, export and
 * material-editor calls pass application directories plus callbacks that open the project or
 * application data editors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using Talrovel.Api.Upw;
using Talrovel.Api.Upw.Ui.Contracts;
using Talrovel.Core.CadCtrl;
using Talrovel.Common;
using Talrovel.Common.Installation;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Calculation.Contracts;
using Talrovel.Core.Calculation.Contracts.EventArgs;
using Talrovel.Core.Calculation.Document.ExtensionMethods;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Ui.Implementation.Shared;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.Partslist.UI.Model;
using Talrovel.Core.Partslist.UI.ViewModels;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;
using Talrovel.Core.ProjectAndApplicationData.ProjectData;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Printing.UI;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Talrovel.Core.Calculation.Contracts.Persistence;
using Talrovel.Core.Dpni.Contracts.Persistence;
using Talrovel.Core.Dpni.Implementation.WasteWater;

namespace Talrovel.Core.Calculation.Document
{
    /// <summary>
    /// Implements ICalculationDocument; Dispose only disposes those trade items that implement
    /// IDisposable.
    /// </summary>
    public class CalculationDocument : Contracts.ICalculationDocument, IDisposable
    {
		/// <summary>
		/// Writes and reads the calculations and the project data store as one archive file; its
		/// LoadFromArchive and SaveToArchive events are re-raised with this document as sender.
		/// </summary>
		private readonly Persistence.Archive _archive;
		private readonly Action<AnalyticalResult> _createAnalyseLegend;
		private readonly TalrovelApplicationData _talrovelApplicationData;
		private readonly DpniProductData _dpniProductData;
		/// <summary>
		/// Handed only to the waste-water calculation, in CreateDpni.
		/// </summary>
		private readonly IsPositionInsideUpwRoomHandler _isPositionInsideEntwässerungsfläche;
		/// <summary>
		/// Trades that are missing from this map get LicenseMode.Free in GetLicenseMode.
		/// </summary>
		private readonly IReadOnlyDictionary<Trade, LicenseMode> _licenseModes;
		/// <summary>
		/// Each document owns a fresh store. DocumentData, Planes, UiSettings, the cover sheet
		/// manager and the parts-list items all read and write here, and Load and Save pass it to
		/// the archive.
		/// </summary>
		private readonly Persistence.DpniProjectDataStore _projectDataStore = new Persistence.DpniProjectDataStore();
		/// <summary>
		/// Filled in the private constructor with keys PotableWater, WasteWater and Heating. Every
		/// lookup uses the indexer, so any other Trade value throws KeyNotFoundException.
		/// </summary>
		private readonly IDictionary<Trade, DocumentTradeData> _tradeDatas = new Dictionary<Trade, DocumentTradeData>();
		private readonly IEnumerable<MaterialConfiguration> _availableMaterialConfigurations;
		private readonly AssortmentId _assortmentId;
		/// <summary>
		/// Copied from the product data path. It locates the manufacturer filter file and is passed
		/// to the manufacturer dialog, the project data editor and every calculation.
		/// </summary>
		private readonly string _programDataPath;
		/// <summary>
		/// Stays zero until a handle is set. SetParentHandle pushes it to existing UIs, and
		/// CreateDpniUi applies the current value to each new UI.
		/// </summary>
		private IntPtr _parentHandle = IntPtr.Zero;

		/// <summary>
		/// Chains to the private constructor first, so all three trades exist before this body
		/// runs. A null fileName builds a new, empty document; any other value loads that archive.
		/// </summary>
		public CalculationDocument(DpniProductData dpniProductData, TalrovelApplicationData talrovelApplicationData, string fileName, IComponentSelectionService componentSelectionService, Action<AnalyticalResult> createAnalyseLegend, IsPositionInsideUpwRoomHandler isPositionInsideEntwässerungsfläche, bool activateInternalMessageView, IReadOnlyDictionary<Trade, LicenseMode> licenseModes, MaterialConfiguration[] availableMaterialConfigurations, AssortmentId assortmentId) : this(dpniProductData, talrovelApplicationData, componentSelectionService, createAnalyseLegend, isPositionInsideEntwässerungsfläche, activateInternalMessageView, licenseModes, availableMaterialConfigurations, assortmentId)
		{
			_dpniProductData = dpniProductData;

			if (fileName == null)
			{
				foreach (DocumentTradeData tradeData in _tradeDatas.Values)
				{
					// Each trade starts with a network that has no components.
					tradeData.Dpni.SetNetwork(new UpwDocument(Array.Empty<UpwComponent>(), null, null, null), false);
				}
				foreach (Trade trade in _tradeDatas.Keys)
				{
					GetDpniUi(trade);
				}

				// DocumentData creates its item in the store on first access. The default
				// manufacturer id is written only when none is stored yet.
				if (DocumentData.ManufacturerId == null)
				{
					DocumentData.ManufacturerId = "telviro";
				}
			}
			else
			{
				// Load also sets DocumentFileName, restores every trade and the project data
				// store, and resets the cached UI options.
				Load(fileName);
			}
		}

		/// <summary>
		/// The order of steps matters. The parent handle is stored before any trade exists, so the
		/// SetParentHandle loop has nothing to update yet, and CreateDpniUi later applies the
		/// handle to each new UI. The grid layout configuration is set up before any UI is created.
		/// </summary>
		private CalculationDocument(DpniProductData dpniProductData, TalrovelApplicationData talrovelApplicationData, IComponentSelectionService componentSelectionService, Action<AnalyticalResult> createAnalyseLegend, IsPositionInsideUpwRoomHandler isPositionInsideEntwässerungsfläche, bool activateInternalMessageView, IReadOnlyDictionary<Trade, LicenseMode> licenseModes, MaterialConfiguration[] availableMaterialConfigurations, AssortmentId assortmentId)
		{
			_licenseModes = licenseModes;
			_availableMaterialConfigurations = availableMaterialConfigurations;
			_assortmentId = assortmentId;
			// Requires a running WPF Application, because Application.Current is dereferenced.
			// Without a main window the handle stays zero.
			if (Application.Current.MainWindow != null)
			{
				// WindowInteropHelper.Handle is IntPtr.Zero when the window has no native window
				// yet, which leaves the handle at zero.
				SetParentHandle(new WindowInteropHelper(Application.Current.MainWindow).Handle);
			}

			_dpniProductData = dpniProductData;
			_talrovelApplicationData = talrovelApplicationData;
			_createAnalyseLegend = createAnalyseLegend;
			_isPositionInsideEntwässerungsfläche = isPositionInsideEntwässerungsfläche;
			_programDataPath = _dpniProductData.ProductDataPath;

			InitGridLayoutConfiguration(talrovelApplicationData);

			_archive = new Persistence.Archive(availableMaterialConfigurations);

			// The lambdas read the document's event fields at the moment they are called, so
			// handlers added after construction still receive archive notifications.
			_archive.LoadFromArchive += (o, path) => LoadFromArchive?.Invoke(this, path);
			_archive.SaveToArchive += (o, path) => SaveToArchive?.Invoke(this, path);

			// The manager keeps the cover sheet in this document's store and gets
			// InvokeDocumentModified as its change callback.
			ProjektDeckblattManager = new DpniProjektDeckblattManager(ProjectDataStore, InvokeDocumentModified);

			IDpniTradeItem potableWaterItem = CreateTradeItem(Trade.PotableWater, activateInternalMessageView);
			IDpniTradeItem wasteWaterItem = CreateTradeItem(Trade.WasteWater, activateInternalMessageView);
			// Each CreateTradeItem call also subscribes the state-change, default-material and
			// print-export handlers. The next two lines give potable water and waste water each a
			// getter that returns the other trade's product data. The getters capture the items,
			// so the data is read at call time.
			IDpniTradeItem heatingItem = CreateTradeItem(Trade.Heating, activateInternalMessageView);
			((Dpni.Implementation.PotableWater.DpniPotableWater)potableWaterItem.Dpni).ProductDataFromOtherTrade4PartListGetter = () => ((Dpni.Implementation.Shared.DpniCalculationBase)(Dpni.Implementation.WasteWater.DpniWasteWater)wasteWaterItem.Dpni).ProductData;
			((Dpni.Implementation.WasteWater.DpniWasteWater)wasteWaterItem.Dpni).ProductDataFromOtherTrade4PartListGetter = () => ((Dpni.Implementation.Shared.DpniCalculationBase)(Dpni.Implementation.PotableWater.DpniPotableWater)potableWaterItem.Dpni).ProductData;
			// Each entry pairs a trade item with the same component selection service.
			_tradeDatas.Add(Trade.PotableWater, new DocumentTradeData(potableWaterItem, componentSelectionService));
			_tradeDatas.Add(Trade.WasteWater, new DocumentTradeData(wasteWaterItem, componentSelectionService));
			_tradeDatas.Add(Trade.Heating, new DocumentTradeData(heatingItem, componentSelectionService));
			// Every calculation's async start/finish, network-modified and feature requests are
			// forwarded to this document's events.
			foreach (DocumentTradeData tradeData in _tradeDatas.Values)
			{
				RegisterAsyncEvents(tradeData.Dpni);
				RegisterEvents(tradeData.Dpni);
			}
		}

		/// <summary>
		/// Raised by GetRaumbuch with fresh args. A handler supplies the room book by setting
		/// HasData, Raumbuch and Raumanforderungen.
		/// </summary>
		public event EventHandler<RaumbuchValidationEventArgs> BeforeValidateRaumbuch;
		public event EventHandler<IUpwSymbolDefinition> CreateSymbolDefinition;
		/// <summary>
		/// Raised with this document as sender by InvokeDocumentModified. When a calculation's
		/// network changes, it is raised with that calculation as sender instead.
		/// </summary>
		public event EventHandler DocumentModified;
		/// <summary>
		/// Receives each calculation's feature requests, with the calculation kept as sender.
		/// </summary>
		public event EventHandler<FeatureAllowedEventArgs> FeatureAllowedRequest;
		public event EventHandler FinishedAsyncOperation;
		public event EventHandler<string> LoadFromArchive;
		public event EventHandler PlanesChanged;
		public event EventHandler<PrintFileExportedEventArgs> PrintFileExported;
		public event EventHandler ProjectDataChanged;
		/// <summary>
		/// Queried by CanValidateRaumbuch; handlers answer through args.RaumbuchAvailable.
		/// </summary>
		public event EventHandler<RaumbuchAvailableEventArgs> RaumbuchAvailable;
		public event EventHandler<string> SaveToArchive;
		public event EventHandler StartingAsyncOperation;
    	public event EventHandler<MaterialConfigurationEventArgs> InitDefaultConfigurations;

    	public ITalrovelApplicationData ApplicationData
		{
			get { return _talrovelApplicationData; }
		}

		public IDocumentData DocumentData
		{
			get
			{
				// Every access goes through the store, which creates the item when it is absent.
				return ProjectDataStore.GetOrCreateItem<Dpni.Implementation.Model.DocumentData>();
			}
		}

		public event EventHandler ManufacturerChanged;

		public bool IsManufacturerSelected => DocumentData.ManufacturerId != null;

		/// <summary>
		/// Selecting a manufacturer is offered only when the filter file exists in the product data
		/// folder.
		/// </summary>
		public bool CanSelectManufacturer => File.Exists(Path.Combine(_programDataPath, "HerstellerAuswahl.herstellerfilter_x"));

		/// <summary>
		/// Lets the user choose the document's manufacturer from the product data's manufacturer filter.
		/// </summary>
		public bool SelectManufacturer(bool showWarning = true)
		{
			// The current id goes into the dialog by ref. When the dialog returns false, nothing
			// is stored and no event is raised.
			string manufacturerId = DocumentData.ManufacturerId;
			if (!Talrovel.Core.Manufacturer.Ui.Dialogs.HerstellerAuswahlEditor.Execute(_programDataPath, _programDataPath, ref manufacturerId))
			{
				return false;
			}
			// On confirm the new id is stored, then ManufacturerChanged and DocumentModified are
			// raised, in that order.
			DocumentData.ManufacturerId = manufacturerId;
			ManufacturerChanged?.Invoke(this, EventArgs.Empty);
			InvokeDocumentModified();
			return true;
		}

		public string DocumentFileName
		{
			get;
			set;
		}

		/// <summary>
		/// True only when a cover sheet exists, its postal code is non-empty and its project name
		/// is not whitespace. A postal code of a single space passes, while a project name of a
		/// single space makes the result false.
		/// </summary>
		public bool IsProjectDataAvailable
		{
			get
			{
				if (!ProjektDeckblattManager.IsProjectDataAvailable)
				{
					return false;
				}
				Talrovel.Common.ProjectData.Model.ProjektDeckblatt projektDeckblatt = ProjektDeckblattManager.GetProjektDeckblatt();
				if (projektDeckblatt == null || string.IsNullOrEmpty(projektDeckblatt.Liegenschaft.Postleitzahl) || string.IsNullOrWhiteSpace(projektDeckblatt.ProjektBezeichnung))
				{
					return false;
				}
				return true;
			}
		}

		public IEnumerable<IPlane> Planes
		{
			get
			{
				// On the first read an empty sequence is stored, so GetItem finds an entry. The
				// setter stores the value and raises PlanesChanged.
				if (!ProjectDataStore.Contains<IEnumerable<IPlane>>())
				{
					ProjectDataStore.SetItem(Enumerable.Empty<IPlane>());
				}
				return ProjectDataStore.GetItem<IEnumerable<IPlane>>();
			}
			set
			{
				ProjectDataStore.SetItem(value);
				PlanesChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public Talrovel.ProjectDataStore.IProjectDataStore ProjectDataStore
		{
			get
			{
				return _projectDataStore;
			}
		}

		public Talrovel.Common.ProjectData.Model.ProjektDeckblatt ProjektDeckblatt
		{
			get
			{
				// Returns null when no cover sheet exists yet. The Edit methods create one
				// instead, through CheckCreateProjektDeckblatt.
				if (ProjektDeckblattManager.IsProjectDataAvailable)
				{
					return ProjektDeckblattManager.GetProjektDeckblatt();
				}

				return null;
			}
		}

		public IProjektDeckblattManager ProjektDeckblattManager { get; set; }

		public Contracts.Persistence.IUiSettings UiSettings
		{
			get
			{
				return ProjectDataStore.GetOrCreateItem<Talrovel.Core.Calculation.Document.Persistence.UiSettings>();
			}
		}

		public bool ValidateAllTrades
		{
			get;
			set;
		}

		/// <summary>
		/// Returns true when nobody subscribes. Otherwise every handler sees the same args object,
		/// so the last handler that writes RaumbuchAvailable decides the result.
		/// </summary>
		public bool CanValidateRaumbuch()
		{
			if (RaumbuchAvailable == null)
			{
				return true;
			}
			RaumbuchAvailableEventArgs args = new RaumbuchAvailableEventArgs();
			RaumbuchAvailable(this, args);
			return args.RaumbuchAvailable;
		}

		/// <summary>
		/// Builds a trade's calculation and UI, loads its icon from this assembly's resources, and
		/// subscribes three document handlers. An unknown trade throws. If the calculation is not a
		/// DpniCalculationBase or the UI is not a DpniUiBase, the casts throw InvalidCastException.
		/// The returned item is not stored in _tradeDatas; only the constructor stores items.
		/// </summary>
		public IDpniTradeItem CreateTradeItem(Trade trade, bool activateInternalMessageView)
		{
			IDpniTradeItem result;
			// Holds the assembly's full name, which forms the assembly part of each icon's pack
			// URI.
			string nameSpace = Assembly.GetAssembly(typeof(CalculationDocument)).FullName;
			switch (trade)
			{
			case Trade.PotableWater:
				IDpni potableWaterDpni = CreateDpni(Trade.PotableWater);
				result = new DpniTradeItem(Trade.PotableWater, new BitmapImage(new Uri("pack://application:,,,/" + nameSpace + ";component/Images/water_tap.png")), "Trinkwasser", potableWaterDpni, CreateDpniUi(Trade.PotableWater, potableWaterDpni, activateInternalMessageView));
				break;
			case Trade.WasteWater:
				IDpni wausteWaterDpni = CreateDpni(Trade.WasteWater);
				result = new DpniTradeItem(Trade.WasteWater, new BitmapImage(new Uri("pack://application:,,,/" + nameSpace + ";component/Images/toilet.png")), "Abwasser", wausteWaterDpni, CreateDpniUi(Trade.WasteWater, wausteWaterDpni, activateInternalMessageView));
				break;
			case Trade.Heating:
				IDpni heatingDpni = CreateDpni(Trade.Heating);
				result = new DpniTradeItem(Trade.Heating, new BitmapImage(new Uri("pack://application:,,,/" + nameSpace + ";component/Images/thermometer.png")), "Heizung", heatingDpni, CreateDpniUi(Trade.Heating, heatingDpni, activateInternalMessageView));
				break;
			default:
				throw new Exception(string.Format("DpniUi Instanz für das Gewerk '{0}' kann nicht erstellt werden", trade));
			}

			// Feeds AnyProjectStateChanged, which runs cross-trade validation and clears room-book
			// messages.
			result.Dpni.ProjectStateChanged += AnyProjectStateChanged;

			((DpniCalculationBase)result.Dpni).InitDefaultMaterialConfiguration += OnInitDefaultMaterialConfiguration;

			((DpniUiBase)result.DpniUi).PrintFileExported += DpniUi_PrintFileExported;

			return result;
		}

    	/// <summary>
    	/// Applies the defaults to every trade first, then re-raises the event with the originating
    	/// calculation as sender.
    	/// </summary>
    	private void OnInitDefaultMaterialConfiguration(object sender, MaterialConfigurationEventArgs args)
    	{
    		SetDefaultMaterialConfigurations(args);
    		InitDefaultConfigurations?.Invoke(sender, args);
    	}

    	/// <summary>
    	/// Defaults are matched by each calculation's OldGewerkId. Trades whose id has no entry in
    	/// args keep their configuration. For example, if args holds only potable water's id, only
    	/// that calculation is updated.
    	/// </summary>
    	public void SetDefaultMaterialConfigurations(MaterialConfigurationEventArgs args)
    	{
    		foreach (DocumentTradeData docTradeData in _tradeDatas.Values)
    		{
				MaterialConfiguration defaultMaterialConfiguration;
				if (args.DefaultConfigurations.TryGetValue(docTradeData.Dpni.OldGewerkId, out defaultMaterialConfiguration))
				{
    				docTradeData.Dpni.SetDefaultMaterialConfiguration(defaultMaterialConfiguration);
				}
			}
    	}

    	/// <summary>
    	/// Neither unsubscribes event handlers nor touches the archive or the store.
    	/// </summary>
    	public void Dispose()
		{
			foreach (DocumentTradeData docTradeData in _tradeDatas.Values)
			{
				(docTradeData.DpniTradeItem as IDisposable)?.Dispose();
			}
		}

		/// <summary>
		/// Creates a cover sheet when needed, since the editor is given the sheet as-is, and opens
		/// the editor with no preselected section and no active file name.
		/// </summary>
		public bool EditApplicationData()
		{
			CheckCreateProjektDeckblatt();
			return EditApplicationData(ProjektDeckblattManager.GetProjektDeckblatt(), null, null);
		}

		/// <summary>
		/// The postal code is editable here. ProjectDataChanged is raised with null args only when
		/// the user confirms.
		/// </summary>
		public bool EditProjectData()
		{
			CheckCreateProjektDeckblatt();
			if (EditProjectData(ProjektDeckblattManager.GetProjektDeckblatt(), true))
			{
				ProjectDataChanged?.Invoke(this, null);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Builds the D3 model from the trade's calculation, UI, room repository and cover sheet
		/// before the dialog opens, so the model is built even when the user cancels. The csv flag
		/// selects the exporter, default file name, extension and filter. Returns false on cancel
		/// and on any exception thrown by the exporter.
		/// </summary>
		public bool ExportD3(Trade trade, bool csv = false)
		{
			var dpni = _tradeDatas[trade].DpniUi.Dpni;
			var raumRepo = GetRaumRepository(trade);
			var deckblatt = ProjektDeckblattManager.GetProjektDeckblatt();
			var dpniUi = (DpniUiBase)GetDpniUi(trade);
			var builder = new Dpni.Ui.Implementation.Shared.D3Export.D3ModelBuilder(dpni, dpniUi, raumRepo, deckblatt);
			var d3 = builder.BuildD3Model();

			var saveDlg = new Microsoft.Win32.SaveFileDialog
			{
				Title = "D3 Export",
				FileName = csv ? "export.csv" : "export.d3",
				DefaultExt = csv ? ".csv" : ".d3",
				Filter = csv
					? "csv Dateien (*.csv)|*.csv|Alle Dateien (*.*)|*.*"
					: "D3 Dateien (*.d3)|*.d3|Alle Dateien (*.*)|*.*"
			};

			saveDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			var res = saveDlg.ShowDialog();

			// ShowDialog returns a nullable bool, and both null and false mean nothing was chosen.
			if (res != true)
				return false;

			try
			{
				Dpni.Ui.Implementation.Shared.D3Export.Exporter.ID3Exporter exporter = csv
					? new Dpni.Ui.Implementation.Shared.D3Export.Exporter.D3CsvExporter()
					: (Dpni.Ui.Implementation.Shared.D3Export.Exporter.ID3Exporter)
					new Dpni.Ui.Implementation.Shared.D3Export.Exporter.D3JsonExporter();
				exporter.Export(d3, saveDlg.FileName);
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Lazily yields one item per value of the Trade enum. A value that has no stored entry
		/// throws KeyNotFoundException when enumeration reaches it.
		/// </summary>
		public IEnumerable<IDpniTradeItem> GetAvailableTrades()
		{
			foreach (object obj in Enum.GetValues(typeof(Trade)))
			{
				yield return GetTradeItem((Trade)obj);
			}
			yield break;
		}

		/// <summary>
		/// Throws KeyNotFoundException for a trade that has no entry; this holds for the lookups
		/// below as well.
		/// </summary>
		public IDpni GetDpni(Trade trade)
		{
			return _tradeDatas[trade].Dpni;
		}

		public IDpniUi GetDpniUi(Trade trade)
		{
			return _tradeDatas[trade].DpniUi;
		}

		/// <summary>
		/// Returns null when nobody subscribes or when the handlers leave HasData false.
		/// </summary>
		public Tuple<Talrovel.Raumbuch.Modell.GebäudeStruktur.Raumbuch, Raumanforderung[]> GetRaumbuch()
		{
			RaumbuchValidationEventArgs args = new RaumbuchValidationEventArgs();
			if (BeforeValidateRaumbuch != null)
			{
				BeforeValidateRaumbuch(this, args);
				if (args.HasData)
				{
					return new Tuple<Talrovel.Raumbuch.Modell.GebäudeStruktur.Raumbuch, Raumanforderung[]>(args.Raumbuch, args.Raumanforderungen);
				}
			}

			return null;
		}

		public IRaumRepository GetRaumRepository(Trade trade)
		{
			return _tradeDatas[trade].DpniUi.RaumRepository;
		}

		public IDpniTradeItem GetTradeItem(Trade trade)
		{
			return _tradeDatas[trade].DpniTradeItem;
		}

		/// <summary>
		/// The file name is set first. The archive then fills the calculations and the store, each
		/// calculation gets OnLoaded with the file name, and the UIs drop their cached options once
		/// the loaded data is in place.
		/// </summary>
		public void Load(string archivFilename)
		{
			DocumentFileName = archivFilename;
			foreach (Trade trade in _tradeDatas.Keys)
			{
				GetDpniUi(trade);
			}
			// Materialized once, so the same array goes to the archive and to the OnLoaded loop.
			var dpniInstances = _tradeDatas.Values.Select(td => td.Dpni).ToArray();
			_archive.Load(dpniInstances, archivFilename, _projectDataStore);
			foreach (var dpniInstance in dpniInstances)
				dpniInstance.OnLoaded(archivFilename);
			foreach (DocumentTradeData tradeData in _tradeDatas.Values)
			{
				tradeData.DpniUi.ResetCachedOptionen();
			}
		}

		/// <summary>
		/// Passes application directories, a cover-sheet getter that can return null, and editor
		/// callbacks. The project-data callback locks the postal code. The application-data
		/// callback preselects the requested section and uses the calculation's document file name.
		/// The planes are passed as plane infos.
		/// </summary>
		public async Task<bool> PrintHydraulicReportAsync(Trade trade)
		{
			DpniUiBase dpniUi = (DpniUiBase)GetDpniUi(trade);

			return await dpniUi.PrintHydraulicReportAsync(_talrovelApplicationData.ApplicationConfigDirectory, _talrovelApplicationData.UserConfigDirectory, _talrovelApplicationData.DefaultOptionsDirectory, TalrovelApplicationData.GetTempDirectory(), _talrovelApplicationData.PrivateDocumentsDirectory, _talrovelApplicationData.ApplicationVersion, _talrovelApplicationData.UserDataRepository, () => ProjektDeckblatt, () => _talrovelApplicationData.ConfigurationDataRepository.GetObject<SeitenLayoutOptionen>(), () => EditProjectDataOhnePostleitzahl(ProjektDeckblatt), (string s) => EditApplicationData(ProjektDeckblatt, s, dpniUi.Dpni.DocumentFileName), _parentHandle, Planes.ToPlaneInfos());
		}

		/// <summary>
		/// Same arguments as PrintHydraulicReportAsync, routed to the UI's export method.
		/// </summary>
		public async Task<bool> ExportHydraulicReportAsync(Trade trade)
		{
			DpniUiBase dpniUi = (DpniUiBase)GetDpniUi(trade);

			return await dpniUi.ExportHydraulicReportAsync(_talrovelApplicationData.ApplicationConfigDirectory, _talrovelApplicationData.UserConfigDirectory, _talrovelApplicationData.DefaultOptionsDirectory, TalrovelApplicationData.GetTempDirectory(), _talrovelApplicationData.PrivateDocumentsDirectory, _talrovelApplicationData.ApplicationVersion, _talrovelApplicationData.UserDataRepository, () => ProjektDeckblatt, () => _talrovelApplicationData.ConfigurationDataRepository.GetObject<SeitenLayoutOptionen>(), () => EditProjectDataOhnePostleitzahl(ProjektDeckblatt), (string s) => EditApplicationData(ProjektDeckblatt, s, dpniUi.Dpni.DocumentFileName), _parentHandle, Planes.ToPlaneInfos());
		}

		/// <summary>
		/// Prints the parts lists of every trade, each item tagged with the document name. The
		/// printer's async notifications are re-raised with this document as sender, and its
		/// exported files are forwarded with the trade's UI as sender. The external price
		/// repository and the manual parts list are taken from the store and created there on first
		/// use.
		/// </summary>
		public async Task<bool> PrintMaterialAsync(Trade trade, string documentFileName, Func<string, IEnumerable<string>> getStücklistenSourceDocuments)
		{
			// A null or empty file name gives "unbenannt"; otherwise only the file part is kept,
			// so a path ending in plan.arc gives plan.arc.
			string documentName = string.IsNullOrEmpty(documentFileName) ? "unbenannt" : Path.GetFileName(documentFileName);
			var dokumentenStückliste = GetDokumentStückliste(documentName);
			DpniUiBase dpniUi = (DpniUiBase)GetDpniUi(trade);
			var viewer = new PartsListPrinter(_dpniProductData.MaterialRepository, _dpniProductData.ManufacturerRepository,
				_talrovelApplicationData.ApplicationConfigDirectory, _talrovelApplicationData.UserConfigDirectory,
				_talrovelApplicationData.DefaultOptionsDirectory, _talrovelApplicationData.ProgramDataDirectory,
				TalrovelApplicationData.GetTempDirectory(), _talrovelApplicationData.PrivateDocumentsDirectory, _talrovelApplicationData.ApplicationVersion,
				_talrovelApplicationData.UserDataRepository);

			viewer.StartingAsyncOperation += (s, e) => StartingAsyncOperation?.Invoke(this, e);
			viewer.FinishedAsyncOperation += (s, e) => FinishedAsyncOperation?.Invoke(this, e);

			return await viewer.PrintMaterialAsync(dpniUi, string.Empty, documentName, dokumentenStückliste,
				ProjectDataStore.GetOrCreateItem<Core.Material.Repositories.ExternesPreisRepository>(), _dpniProductData.CurrencySymbolRepository,
				ProjectDataStore.GetOrCreateItem<Core.Partslist.Generator.Utils.ManuelleStückliste>().Stückliste,
				() => ProjektDeckblatt,
				() =>
					new MaterialOptionsAdapter(_talrovelApplicationData.ConfigurationDataRepository.GetObject<MaterialKosten>())
						.MaterialOptions,
				() => _talrovelApplicationData.ConfigurationDataRepository.GetObject<SeitenLayoutOptionen>(),
				() => EditProjectDataOhnePostleitzahl(ProjektDeckblatt), s => EditApplicationData(ProjektDeckblatt, s, documentFileName),
				getStücklistenSourceDocuments, documentFileName, _parentHandle, a => DpniUi_PrintFileExported(dpniUi, a));
		}

		/// <summary>
		/// Only the potable-water UI produces simulation reports; every other trade returns false
		/// without showing any UI.
		/// </summary>
		public async Task<bool> PrintSimulationReportAsync(Trade trade)
		{
			DpniUiBase dpniUi = (DpniUiBase)GetDpniUi(trade);

			if (dpniUi is Dpni.Ui.Implementation.PotableWater.DpniPotableWaterUi potableWaterUi)
			{
				return await potableWaterUi.PrintSimulationReportAsync(_talrovelApplicationData.ApplicationConfigDirectory, _talrovelApplicationData.UserConfigDirectory, _talrovelApplicationData.DefaultOptionsDirectory, TalrovelApplicationData.GetTempDirectory(), _talrovelApplicationData.PrivateDocumentsDirectory, _talrovelApplicationData.ApplicationVersion, _talrovelApplicationData.UserDataRepository, () => ProjektDeckblatt, () => _talrovelApplicationData.ConfigurationDataRepository.GetObject<SeitenLayoutOptionen>(), () => EditProjectDataOhnePostleitzahl(ProjektDeckblatt), (string s) => EditApplicationData(ProjektDeckblatt, s, dpniUi.Dpni.DocumentFileName), _parentHandle);
			}

			return await Task.FromResult(false);
		}

		public async Task<bool> ExportSimulationReportAsync(Trade trade)
		{
			DpniUiBase dpniUi = (DpniUiBase)GetDpniUi(trade);

			if (dpniUi is Dpni.Ui.Implementation.PotableWater.DpniPotableWaterUi potableWaterUi)
			{
				return await potableWaterUi.ExportSimulationReportAsync(_talrovelApplicationData.ApplicationConfigDirectory, _talrovelApplicationData.UserConfigDirectory, _talrovelApplicationData.DefaultOptionsDirectory, TalrovelApplicationData.GetTempDirectory(), _talrovelApplicationData.PrivateDocumentsDirectory, _talrovelApplicationData.ApplicationVersion, _talrovelApplicationData.UserDataRepository, () => ProjektDeckblatt, () => _talrovelApplicationData.ConfigurationDataRepository.GetObject<SeitenLayoutOptionen>(), () => EditProjectDataOhnePostleitzahl(ProjektDeckblatt), (string s) => EditApplicationData(ProjektDeckblatt, s, dpniUi.Dpni.DocumentFileName), _parentHandle);
			}

			return await Task.FromResult(false);
		}

		public async Task<bool> PrintLorrivanSimulationReportAsync(Trade trade)
		{
			DpniUiBase dpniUi = (DpniUiBase)GetDpniUi(trade);

			if (dpniUi is Dpni.Ui.Implementation.PotableWater.DpniPotableWaterUi potableWaterUi)
			{
				var dpni = (Dpni.Implementation.PotableWater.DpniPotableWater)potableWaterUi.Dpni;
				// OfType filters lazily, so GetLorrivanContainers is enumerated again by each Any call
				// and by Select.
				var lorrivanContainers = dpni.LorrivanSimulation.GetLorrivanContainers().OfType<Dpni.Implementation.PotableWater.EntnahmeSimulation.LorrivanStrategyNetworkContainer>();

				// Reports are produced only when at least one LORRIVAN container exists and every
				// container has a simulation result. Otherwise false is returned before any UI is
				// shown.
				if (!lorrivanContainers.Any())
				{
					return false;
				}

				if (lorrivanContainers.Any(c => c.SimulationResult == null))
				{
					return false;
				}

				// One hydraulic map is read once and shared by every report entry. ToArray builds
				// the report data a single time from the filtered containers.
				var map = dpni.LorrivanSimulation.HydraulicMap;
				var reportData = lorrivanContainers
					.Select(c => new Lorrivan.Simulation.Reporting.LorrivanSimulationReportData(c.Network, map, c.SimulationResult, c.FlushingStrategy, c.Name))
					.ToArray();

				// Same arguments as the hydraulic report, plus the per-container report data and
				// without the plane infos.
				return await potableWaterUi.PrintLorrivanSimulationReportAsync(_talrovelApplicationData.ApplicationConfigDirectory, _talrovelApplicationData.UserConfigDirectory, _talrovelApplicationData.DefaultOptionsDirectory, TalrovelApplicationData.GetTempDirectory(), _talrovelApplicationData.PrivateDocumentsDirectory, _talrovelApplicationData.ApplicationVersion, _talrovelApplicationData.UserDataRepository, () => ProjektDeckblatt, () => _talrovelApplicationData.ConfigurationDataRepository.GetObject<SeitenLayoutOptionen>(), () => EditProjectDataOhnePostleitzahl(ProjektDeckblatt), (string s) => EditApplicationData(ProjektDeckblatt, s, dpniUi.Dpni.DocumentFileName), _parentHandle, reportData);
			}

			return await Task.FromResult(false);
		}

		/// <summary>
		/// Runs the same container checks as PrintLorrivanSimulationReportAsync and returns false
		/// in the same cases, then exports instead of printing.
		/// </summary>
		public async Task<bool> ExportLorrivanSimulationReportAsync(Trade trade)
		{
			DpniUiBase dpniUi = (DpniUiBase)GetDpniUi(trade);

			if (dpniUi is Dpni.Ui.Implementation.PotableWater.DpniPotableWaterUi potableWaterUi)
			{
				var dpni = (Dpni.Implementation.PotableWater.DpniPotableWater)potableWaterUi.Dpni;
				var lorrivanContainers = dpni.LorrivanSimulation.GetLorrivanContainers().OfType<Dpni.Implementation.PotableWater.EntnahmeSimulation.LorrivanStrategyNetworkContainer>();

				if (!lorrivanContainers.Any())
				{
					return false;
				}

				if (lorrivanContainers.Any(c => c.SimulationResult == null))
				{
					return false;
				}

				var map = dpni.LorrivanSimulation.HydraulicMap;
				var reportData = lorrivanContainers
					.Select(c => new Lorrivan.Simulation.Reporting.LorrivanSimulationReportData(c.Network, map, c.SimulationResult, c.FlushingStrategy, c.Name))
					.ToArray();

				return await potableWaterUi.ExportLorrivanSimulationReportAsync(_talrovelApplicationData.ApplicationConfigDirectory, _talrovelApplicationData.UserConfigDirectory, _talrovelApplicationData.DefaultOptionsDirectory, TalrovelApplicationData.GetTempDirectory(), _talrovelApplicationData.PrivateDocumentsDirectory, _talrovelApplicationData.ApplicationVersion, _talrovelApplicationData.UserDataRepository, () => ProjektDeckblatt, () => _talrovelApplicationData.ConfigurationDataRepository.GetObject<SeitenLayoutOptionen>(), () => EditProjectDataOhnePostleitzahl(ProjektDeckblatt), (string s) => EditApplicationData(ProjektDeckblatt, s, dpniUi.Dpni.DocumentFileName), _parentHandle, reportData);
			}

			return await Task.FromResult(false);
		}

		/// <summary>
		/// DocumentFileName is updated before the write, so it holds the new name even if the
		/// archive save throws.
		/// </summary>
		public void Save(string archivFilename)
		{
			DocumentFileName = archivFilename;
			var dpniInstances = _tradeDatas.Values.Select(td => td.Dpni).ToArray();
			_archive.Save(dpniInstances, archivFilename, _projectDataStore);
		}

		/// <summary>
		/// Stores the handle and pushes it to every existing UI, skipping any that is null. During
		/// the private constructor the map is still empty, so only the field changes.
		/// </summary>
		public void SetParentHandle(IntPtr handle)
		{
			_parentHandle = handle;
			foreach (DocumentTradeData tradeData in _tradeDatas.Values)
			{
				tradeData.DpniUi?.SetParentWindowHandle(_parentHandle);
			}
		}

		/// <summary>
		/// Opens the parts-list editor over the networks of all trades, keyed by trade, together
		/// with every trade's parts list. The editor's print callback reuses PrintMaterialAsync
		/// with the same trade and file name. Symbol definitions requested by the viewer are
		/// re-raised by this document.
		/// </summary>
		public async Task<bool> ShowMaterialEditorAsync(Trade trade, string documentFileName, Func<string, IEnumerable<string>> getStücklistenSourceDocuments)
		{
			string documentName = string.IsNullOrEmpty(documentFileName) ? "unbenannt" : Path.GetFileName(documentFileName);
			var availableTrades = GetAvailableTrades().ToArray();
			var dokumentenStückliste = GetDokumentStückliste(documentName);

			var upwDocuments = availableTrades.ToDictionary(td => td.Trade, td => GetDpni(td.Trade).Network);
			List<PlaneInfo> planeInfoList = Planes.ToPlaneInfos();
			var viewer = new PartsListViewer(upwDocuments, planeInfoList, _dpniProductData.MaterialRepository, _dpniProductData.ManufacturerRepository, _dpniProductData.ProductDataPath);
			viewer.StartingAsyncOperation += (s, e) => StartingAsyncOperation?.Invoke(this, e);
			viewer.FinishedAsyncOperation += (s, e) => FinishedAsyncOperation?.Invoke(this, e);
			viewer.CreateSymbolDefinition += Viewer_CreateSymbolDefinition;

			// The result simply mirrors the viewer's result.
			if (await viewer.ShowMaterialEditorAsync(GetDpniUi(trade), string.Empty, documentFileName, dokumentenStückliste, ProjectDataStore.GetOrCreateItem<Core.Material.Repositories.ExternesPreisRepository>(), ProjectDataStore.GetOrCreateItem<Core.Partslist.Generator.Utils.ManuelleStückliste>().Stückliste, _parentHandle, () => PrintMaterialAsync(trade, documentFileName, getStücklistenSourceDocuments)) == false)
			{
				return false;
			}

			return true;

		}

		/// <summary>
		/// Only Load and Save set DocumentFileName, so a new, unsaved document returns null here.
		/// </summary>
		public override string ToString()
		{
			return DocumentFileName;
		}

		/// <summary>
		/// Does nothing when no subscriber supplies room-book data.
		/// </summary>
		public void ValidateRaumbuch(IDpni dpni)
		{
			Tuple<Talrovel.Raumbuch.Modell.GebäudeStruktur.Raumbuch, Raumanforderung[]> data = GetRaumbuch();
			if (data == null)
			{
				return;
			}
			RaumbuchValidation.DpniRaumbuchValidator validator = new RaumbuchValidation.DpniRaumbuchValidator(data.Item1, data.Item2);
			validator.ValidateRaumbuch(dpni);
		}

		/// <summary>
		/// When validation of all trades is on and a trade reaches Evaluated, cross-trade checks
		/// are written into that trade's messages. The sender must be a DpniCalculationBase.
		/// </summary>
		private void AnyProjectStateChanged(object sender, ProjectStateChangedEventArgs args)
		{
			// The validator gets every trade's calculation and writes its findings into the
			// sending calculation's message collection.
			if (args.NewState == ProjectState.Evaluated && ValidateAllTrades)
			{
				DpniCalculationBase dpni = (DpniCalculationBase)sender;
				TradesValidator.Validate(from td in _tradeDatas
										 select td.Value.Dpni, dpni.Messages as MessageCollection);
			}
			// Room-book messages are cleared only on the transition into Evaluated or higher,
			// not on every state change at or above it.
			if (args.NewState >= ProjectState.Evaluated && args.OldState < ProjectState.Evaluated)
			{
				IDpni dpni = sender as IDpni;
				if (dpni != null)
				{
					RaumbuchValidation.DpniRaumbuchValidator.ClearRaumbuchMessages(dpni);
				}
			}
		}

		/// <summary>
		/// A cover sheet is created from the configuration repository's defaults only when none
		/// exists, so an existing sheet is never replaced.
		/// </summary>
		private void CheckCreateProjektDeckblatt()
		{
			if (!ProjektDeckblattManager.IsProjectDataAvailable)
			{
				ProjektDeckblattManager.SetProjektDeckblatt(new Core.ProjectAndApplicationData.ProjectData.ProjektDeckblattFactory(_talrovelApplicationData.ConfigurationDataRepository).Create());
			}
		}

		/// <summary>
		/// Two paths are passed: _programDataPath from the product data, and programDataPath, the
		/// directory of this assembly. Waste water additionally gets the rain-position provider and
		/// the room handler. An unknown trade throws ArgumentOutOfRangeException.
		/// </summary>
		private IDpni CreateDpni(Trade trade)
		{
			string programDataPath = Path.GetDirectoryName(GetType().Assembly.Location);
			LicenseMode licenseMode = GetLicenseMode(trade);
			switch (trade)
			{
			case Trade.PotableWater:
				return new Dpni.Implementation.PotableWater.DpniPotableWater(_dpniProductData, _programDataPath, licenseMode, programDataPath);
			case Trade.WasteWater:
				return new Dpni.Implementation.WasteWater.DpniWasteWater(_dpniProductData, _programDataPath, SafeGetRegenspendenPositionsInfo, _isPositionInsideEntwässerungsfläche, licenseMode, programDataPath);
			case Trade.Heating:
				return new Dpni.Implementation.Heating.DpniHeating(_dpniProductData, _programDataPath, licenseMode, programDataPath);
			default:
				throw new ArgumentOutOfRangeException(nameof(trade));
			}
		}

		/// <summary>
		/// The zoom delegates and service getters look up _tradeDatas only when they are called.
		/// They cannot capture the entry directly, because it is added only after CreateTradeItem
		/// returns. Waste water gets its calculation's Entwässerungsflächen repository where the
		/// other trades get other repositories.
		/// </summary>
		private IDpniUi CreateDpniUi(Trade trade, IDpni dpni, bool activateInternalMessageView)
		{
			DpniUiBase dpniUi;
			switch (trade)
			{
			case Trade.PotableWater:
				dpniUi = new Dpni.Ui.Implementation.PotableWater.DpniPotableWaterUi((Dpni.Implementation.PotableWater.DpniPotableWater)dpni, delegate (IEnumerable<string> handles)
				{
					_tradeDatas[Trade.PotableWater].ZoomHandles(handles);
				}, _dpniProductData.ManufacturerRepository, () => _tradeDatas[Trade.PotableWater].ComponentSelectionService, _createAnalyseLegend, activateInternalMessageView, _dpniProductData.MaterialRepository, _availableMaterialConfigurations, _assortmentId);
				break;
			case Trade.WasteWater:
				dpniUi = new Dpni.Ui.Implementation.WasteWater.DpniWasteWaterUi((Dpni.Implementation.WasteWater.DpniWasteWater)dpni, delegate (IEnumerable<string> handles)
				{
					_tradeDatas[Trade.WasteWater].ZoomHandles(handles);
				}, ((Dpni.Implementation.WasteWater.DpniWasteWater)dpni).EntwässerungsflächenRepository, () => _tradeDatas[Trade.WasteWater].ComponentSelectionService, _createAnalyseLegend, activateInternalMessageView, _availableMaterialConfigurations, _assortmentId);
				break;
			case Trade.Heating:
				dpniUi = new Dpni.Ui.Implementation.Heating.DpniHeatingUi((Dpni.Implementation.Heating.DpniHeating)dpni, delegate (IEnumerable<string> handles)
				{
					_tradeDatas[Trade.Heating].ZoomHandles(handles);
				}, () => _tradeDatas[Trade.Heating].ComponentSelectionService, _createAnalyseLegend, activateInternalMessageView, _dpniProductData.MaterialRepository, _availableMaterialConfigurations, _assortmentId);
				break;
			default:
				throw new Exception(string.Format("DpniUi Instanz für das Gewerk '{0}' kann nicht erstellt werden", trade));
			}
			// Applies whatever handle is current, which may still be zero.
			dpniUi.SetParentWindowHandle(_parentHandle);
			return dpniUi;
		}

		/// <summary>
		/// Forwards the request with the calculation as sender, so handlers can tell which trade
		/// asked.
		/// </summary>
		private void DpniInstanceFeatureAllowedRequest(object sender, FeatureAllowedEventArgs e)
		{
			FeatureAllowedRequest?.Invoke(sender, e);
		}

		/// <summary>
		/// Forwards print exports with the original sender, which is the trade's UI.
		/// </summary>
		private void DpniUi_PrintFileExported(object sender, PrintFileExportedEventArgs e)
		{
			PrintFileExported?.Invoke(sender, e);
		}

		/// <summary>
		/// The configuration repository is saved only when the editor is confirmed.
		/// </summary>
		private bool EditApplicationData(Talrovel.Common.ProjectData.Model.ProjektDeckblatt projectData, string sectionToSelect, string activeDocumentFileName)
		{
			if (!ApplicationDataEditor.Show(_talrovelApplicationData.ConfigurationDataRepository, () => projectData, _talrovelApplicationData.ApplicationVersion, sectionToSelect, activeDocumentFileName))
			{
				return false;
			}
			_talrovelApplicationData.ConfigurationDataRepository.Save();
			return true;
		}

		/// <summary>
		/// The old postal code is read before the editor runs, because the editor changes the same
		/// object. On confirm the manager is notified. A changed postal code, for example A changed
		/// to B, requests a waste-water recalculation and signals a geo-position change; an
		/// unchanged code triggers neither.
		/// </summary>
		private bool EditProjectData(Talrovel.Common.ProjectData.Model.ProjektDeckblatt projectData, bool canEditPostleitzahl)
		{
			// Lists the assortment of every available material configuration's derivative for the
			// editor.
			string[] availableSortimenteDerivate = (from c in _availableMaterialConfigurations
				select c.Derivat.Sortiment).ToArray();

			string oldPostleitzahl = projectData.Liegenschaft.Postleitzahl;

			if (!ProjectDataEditor.Show(projectData, canEditPostleitzahl, availableSortimenteDerivate, _programDataPath))
			{
				return false;
			}

			ProjektDeckblattManager.OnProjektDeckblattChanged();

			string newPostleitzahl = projectData.Liegenschaft.Postleitzahl;
			if (oldPostleitzahl != newPostleitzahl)
			{
				Trade trade = Trade.WasteWater;
				Dpni.Implementation.WasteWater.DpniWasteWater dpniInstance = (Dpni.Implementation.WasteWater.DpniWasteWater)GetDpni(trade);
				((Dpni.Implementation.Shared.DpniCalculationBase)(object)dpniInstance).RequestProjectCalculation();
				dpniInstance.OnChangeOfGeoPosition();

			}

			return true;
		}

		/// <summary>
		/// Used by the report callbacks, where the postal code must stay unchanged.
		/// </summary>
		private bool EditProjectDataOhnePostleitzahl(Talrovel.Common.ProjectData.Model.ProjektDeckblatt projectData)
		{
			return EditProjectData(projectData, false);
		}

		/// <summary>
		/// Collects the raw parts list of every trade and skips trades that return null. Each
		/// item's DocumentName is overwritten in place, which changes the lists the calculations
		/// returned.
		/// </summary>
		private Common.Partslist.Model.Stückliste[] GetDokumentStückliste(string documentName)
		{
			var availableTrades = GetAvailableTrades().ToArray();

			var dokumentenStückliste = new List<Common.Partslist.Model.Stückliste>();
			foreach (IDpniTradeItem td in availableTrades)
			{
				var tradeModel = ((Dpni.Implementation.Shared.DpniCalculationBase)(object)td.Dpni).GetRohStückliste();
				if (tradeModel != null)
				{
					foreach (Common.Partslist.Model.Stück stk in tradeModel)
						stk.DocumentName = documentName;
					dokumentenStückliste.Add(tradeModel);
				}
			}

			return dokumentenStückliste.ToArray();
		}

		/// <summary>
		/// Falls back to Free for a trade that is not in the license map.
		/// </summary>
		private LicenseMode GetLicenseMode(Trade trade)
		{
			if (_licenseModes.ContainsKey(trade) == false)
			{
				return LicenseMode.Free;
			}

			return _licenseModes[trade];
		}

		/// <summary>
		/// Product grid layouts are read from a GridConfiguration folder next to the
		/// DpniUiActivator assembly, and user layouts from GridConfiguration under the user config
		/// directory.
		/// </summary>
		private void InitGridLayoutConfiguration(TalrovelApplicationData talrovelApplicationData)
		{
			var productDataPath = Path.Combine(Path.GetDirectoryName(typeof(DpniUiActivator).Assembly.Location), "GridConfiguration");
			var userDpPath = Path.Combine(talrovelApplicationData.UserConfigDirectory, "GridConfiguration");
			DpniUiActivator.InitGridLayoutConfiguration(productDataPath, userDpPath);
		}

		/// <summary>
		/// Passed to the cover sheet manager and called after a manufacturer is selected.
		/// </summary>
		private void InvokeDocumentModified()
		{
			DocumentModified?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Forwarded with the calculation as sender, not this document.
		/// </summary>
		private void RegisterAsyncEvents(DpniCalculationBase dpniInstance)
		{
			dpniInstance.StartingAsyncOperation += delegate (object sender, EventArgs args)
			{
				StartingAsyncOperation?.Invoke(sender, args);
			};
			dpniInstance.FinishedAsyncOperation += delegate (object sender, EventArgs args)
			{
				FinishedAsyncOperation?.Invoke(sender, args);
			};
		}

		private void RegisterEvents(DpniCalculationBase dpniInstance)
		{
			// A network change in any trade is reported as DocumentModified, with the calculation
			// as sender.
			dpniInstance.NetworkModified += delegate (object sender, EventArgs args)
			{
				DocumentModified?.Invoke(sender, args);
			};
			dpniInstance.FeatureAllowedRequest += DpniInstanceFeatureAllowedRequest;
		}

		/// <summary>
		/// Ensures a cover sheet exists, then works out the property's position for the waste-water
		/// calculation. A stored position is parsed first. If none is stored or it cannot be
		/// parsed, the position is looked up from the postal code. The info is returned even when
		/// the position stays null.
		/// </summary>
		private async Task<Core.Hydraulic.UI.Abwasser.Contracts.RegenspendenPositionsInfo> SafeGetRegenspendenPositionsInfo()
		{
			CheckCreateProjektDeckblatt();
			var projektDeckblatt = ProjektDeckblattManager.GetProjektDeckblatt();

			if (string.IsNullOrWhiteSpace(projektDeckblatt.Liegenschaft.Postleitzahl))
			{
				// When the postal code is missing, postal code and position are set to fixed
				// defaults and the waste-water calculation is requested again. A postal code the
				// user entered is kept, and its position is found by the search below.
				projektDeckblatt.Liegenschaft.Postleitzahl = "57462";
				projektDeckblatt.Liegenschaft.GeoPosition = "51.029, 7.8514";
				GetDpni(Trade.WasteWater).RequestProjectCalculation();
			}

			// Parsing is skipped for a null GeoPosition; a null result means no usable position
			// was stored.
			var position = projektDeckblatt.Liegenschaft.GeoPosition != null ? Common.Services.GeoInfo.GeoCoordinateParser.TryParse(projektDeckblatt.Liegenschaft.GeoPosition) : null;

			if (position == null)
			{
				try
				{
					// Looks up the nearest position for the postal code within Germany.
					position = await Common.Services.GeoInfo.GeoInfoService.Singleton.TryGetNearestGeoPositionFromPlzAsync(Common.Services.GeoInfo.CountryCode.DE, projektDeckblatt.Liegenschaft.Postleitzahl, 3000);
				}
				catch (Exception e)
				{
					// On failure a warning shows the formatted postal-code text with the exception
					// message appended. The position stays null and the method continues.
					new Talrovel.Ui.Wpf.Dialogs.MessageBox.MessageBox().Show(string.Format(Properties.Resources.GetRegenspenden_GeoPositionNichtErmittelbar, projektDeckblatt.Liegenschaft.Postleitzahl) + e.Message, Properties.Resources.Archive_Load_Fehler, TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Warning);
				}
			}

			// Carries the possibly null position together with the postal code and the town from
			// the cover sheet.
			return new Core.Hydraulic.UI.Abwasser.Contracts.RegenspendenPositionsInfo(position, projektDeckblatt.Liegenschaft.Postleitzahl, projektDeckblatt.Liegenschaft.Ort);
		}

		/// <summary>
		/// Re-raises the viewer's request with the viewer as sender.
		/// </summary>
		private void Viewer_CreateSymbolDefinition(object sender, IUpwSymbolDefinition e)
		{
			CreateSymbolDefinition?.Invoke(sender, e);
		}
	}
}
