/*
 * Prepares an opened CAD drawing for hydraulic calculation. It checks the file's major.minor
 * program version against the running application and aborts the open when the user declines or
 * the file is newer. It then builds a calculation document, a DocumentContext and the drawing and
 * labeling helpers, and loads the companion ".dencalc" archive. Handlers are wired in both
 * directions: CAD edits, erasures and selection changes reach the context and the calculation
 * model, and component changes in the calculation go back into the CAD objects' extended data.
 * Saving writes the archive beside the drawing, and closing the drawing removes the handlers and
 * disposes the calculation document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Upw;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Installation;
using Talrovel.Common.QuickFixes;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.Threading;
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.Beschriftung.Services;
using Talrovel.Core.Calculation.Contracts;
using Talrovel.Core.Calculation.Document;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Services;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Implementation.WasteWater;
using Talrovel.Core.EntityModel.Pipework.Configuration;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.Services.StrangSymbolGenerierung;
using Talrovel.Core.EntityModel.Pipework.Services.XrefArrangement;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Core.ProjectAndApplicationData.ProjectData;
using Talrovel.Core.Products;
using Talrovel.Core.Upw.CadApi.Extensions;
using Talrovel.Licensing;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.ProjectDataStore;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.DwgDocumentProvider;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Dpni.DPNI;
using Talrovel.Studio.Dpni.DrawingFunctions;
using Talrovel.Studio.Dpni.Perspectives;
using Talrovel.Studio.Dpni.Services;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.DocumentModel.Exceptions;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Engine.Infos;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Studio.Engine.Services.Licensing;
using Talrovel.Studio.Engine.Extensions;
using Talrovel.Studio.Engine.Services;
using Talrovel.Studio.Heizlast.Events;
using Talrovel.Studio.Hydraulic.Shared.Layermodel.Data;
using Talrovel.Studio.Services;
using Microsoft.Practices.Unity;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Talrovel.Labeling.CalculationResultProvider;
using Talrovel.Printing.UI;
using Talrovel.Studio.Dpni.Extensions;
using ICalculationDocument = Talrovel.Core.Calculation.Contracts.ICalculationDocument;
using Version = System.Version;

namespace Talrovel.Studio.Dpni
	{
	/// <summary>
	/// Created once with shared services and license data, then used for every drawing through
	/// InitializeDwgDocument4Dpni. The two static flags below are shared by all instances and all
	/// documents.
	/// </summary>
	public class DpniDwgDocumentInitializer
		{
		public DpniDwgDocumentInitializer(IActiveDocumentEventAggregator activeDocumentEventAggregator,
		                                  ICommandInterpreter commandInterpreter,
		                                  IGlobalEventAggregator globalEventAggregator,
		                                  IProjectServices projectServices,
		                                  IPerspectiveController perspectiveController,
		                                  Action<bool, bool> activeViewReadOnlyAndCommandLineVisibilitySetter,
		                                  ILicenseService licenseService,
		                                  Action<ICalculationDocument, Trade?> onLoadingDocument,
		                                  ConfigurationDataRepository configurationDataRepository,
		                                  IApplicationInfo applicationInfo,
		                                  AssortmentId assortmentId,
		                                  IReadOnlyDictionary<Trade, LicenseMode> licenseModes)
			{
 			// The license flags are read only here, so a license change after construction does
 			// not affect documents opened later. They gate both the logical layers disabled below
 			// and the answers given in CalculationDocument_FeatureAllowedRequest.
 			AllowPressurePipeCalculation = licenseService.GetLicenseType(LicenseFeature.DruckrohrEntwässerung) == LicenseType.Paid;
 			AllowVacuumCalculation = licenseService.GetLicenseType(LicenseFeature.DruckrohrEntwässerung) == LicenseType.Paid;
 			AllowMultipleThermalGenerators = licenseService.GetLicenseType(LicenseFeature.Multikessel) == LicenseType.Paid;

			_activeDocumentEventAggregator = activeDocumentEventAggregator;
			_commandInterpreter = commandInterpreter;
			_globalEventAggregator = globalEventAggregator;
			_projectServices = projectServices;
			_activeViewReadOnlyAndCommandLineVisibilitySetter = activeViewReadOnlyAndCommandLineVisibilitySetter;
			_licenseService = licenseService;
			_onLoadingDocument = onLoadingDocument;
			_configurationDataRepository = configurationDataRepository;
			_applicationInfo = applicationInfo;
			_assortmentId = assortmentId;
			_licenseModes = licenseModes;
			_perspectiveController = perspectiveController;
			}

		private bool AllowPressurePipeCalculation { get; }
		private bool AllowVacuumCalculation { get; }
		private bool AllowMultipleThermalGenerators { get; }

		/// <summary>
		/// Initialisiert ein geladenes Dokument für DPNI-Berechnung
		/// </summary>
		/// <param name="document">zu initialisierendes Dokument</param>
		public void InitializeDwgDocument4Dpni(IDwgDocument document)
			{
			// Prüfen, ob das Dokument mit dieser Version geöffnet werden sollte
			CheckCompatibility(document);

			if(!_areLogicalLayersInitialized)
				{
				// The layer list is collected only on the first call in the process, because the
				// flag is static. For example, without a paid license for these features the first
				// document disables RWDR, NEDR and VAC, and later documents reuse that state
				// without checking again.
				var disabledLayers = new List<TalrovelLayerId>();
				if(!AllowPressurePipeCalculation)
					{
					disabledLayers.Add(TalrovelLayerId.RWDR);
					disabledLayers.Add(TalrovelLayerId.NEDR);
					}

				if(!AllowVacuumCalculation)
					{
					disabledLayers.Add(TalrovelLayerId.VAC);
					}

				// DisableLayers is called only when at least one layer was collected. With full
				// licensing nothing is disabled, but the flag is still set.
				if(disabledLayers.Any())
					{
					LogicalLayers.Instance.DisableLayers(disabledLayers);
					}

				_areLogicalLayersInitialized = true;
				}


			// The editor and the per-document project data store come from this document's own
			// Unity container, not from a shared one. That keeps each drawing's settings and
			// building data separate.
			var cadEditor = document.UnityContainer.Resolve<ICadEditor>();
			var projectDataStore = document.UnityContainer.Resolve<IProjectDataStore>();
			// GetBlockDirectoryFunc reads the configuration each time it is invoked, not once
			// here. A block directory changed later in the configuration is therefore picked up.
			var drawingFunctions = new Talrovel.Core.Pipework.Drawing.Ui.DrawingFunctions
			                       {
			                       Editor = cadEditor,
			                       GetBlockDirectoryFunc = () => _configurationDataRepository.GetObject<Talrovel.Studio.CadApi.DwgDocumentProvider.CadConfiguration>().BlockDirectory
			                       };

			// GetOrCreateItem gives back the stored items of this drawing or new ones, so these
			// properties are never left unset, even for a new drawing.
			var studioDrawingFunctions = new StudioDrawingFunctions(drawingFunctions, _commandInterpreter)
				                              {
				                              BuildingData = projectDataStore.GetOrCreateItem<BuildingData>(),
				                              CadConfiguration = projectDataStore.GetOrCreateItem<Talrovel.Core.EntityModel.Pipework.Configuration.CadConfiguration>(),
				                              XRefWizardOptions = projectDataStore.GetOrCreateItem<XRefWizardOptions>(),
				                              Levels =  projectDataStore.GetOrCreateItem<Levels>()
				                              };


			var filteredMaterialRepository = document.UnityContainer.Resolve<IMaterialRepository>();
			var manufacturerRepository = document.UnityContainer.Resolve<IManufacturerRepository>();
		    var unfilteredProductData = document.UnityContainer.Resolve<IUnfilteredProductData>();

			// The selection service is created before the calculation document because
			// CreateCalculationDocument needs it. Its DocumentContext and CalculationDocument are
			// filled in further down, once both exist.
			var perspectiveController = new DpniPerspectiveController(_perspectiveController);
			var componentAndPerspectiveSelectionService = new ComponentAndPerspectiveSelectionService(cadEditor, perspectiveController);
			// The analysis legend is drawn through studioDrawingFunctions whenever the calculation
			// reports an AnalyticalResult.
			var calculationDocument = CreateCalculationDocument(componentAndPerspectiveSelectionService, result => studioDrawingFunctions.CreateOrUpdateAnalyseLegend(result), filteredMaterialRepository, manufacturerRepository, unfilteredProductData);
			calculationDocument.PrintFileExported += CalculationDocument_PrintFileExported;
			calculationDocument.ProjektDeckblattManager = new StudioProjektDeckblattManager(_projectServices);

			// This local function captures the document, and the same delegate instance is later
			// passed to UnregisterDocumentEvents. Removal only works when the identical delegate
			// is used.
			void documentModifiedHandler(object o, EventArgs args) => CalculationDocument_DocumentModified(document);
			RegisterDocumentEvents(calculationDocument, documentModifiedHandler);


			void handler(ProjectDataChangedEventArgs eventArgs) => OnProjectDataChangedEvent(eventArgs, document);
			// The subscription is tied to this document, so project data change events are handled
			// in the context of this drawing.
			_activeDocumentEventAggregator.Subscribe<ProjectDataChangedEventArgs>(handler, document);

			// The same selection service is passed for two constructor parameters. The drawing
			// functions are handed over as a factory lambda.
			document.UnityContainer.Resolve<IQuickFixComposition>().AddFactory(new Talrovel.Core.QuickFixes.CadApi.CadApiQuickFixFactory(cadEditor, componentAndPerspectiveSelectionService, componentAndPerspectiveSelectionService, () => studioDrawingFunctions));

			var cadAccentuationService = document.UnityContainer.Resolve<ICadAccentuationService>();
			var strangSymbolArrangementService = document.UnityContainer.Resolve<StrangSymbolArrangementService>();
			var pipeDiameterSymbolArrangementService = new PipeDiameterSymbolArrangementService(document.CadDocument, new PipeDiameterSymbolEinfügeService(), projectDataStore);

			// One labeling helper is built per trade: waste water, heating and potable water. The
			// result and room repository lambdas query the calculation document each time labels
			// are drawn, so they always reflect the latest calculation and not the state at load
			// time.
			var drawingFunctionsPerGewerk = new Dictionary<GewerkId, ILabelingFunctions>
				                               {  { GewerkId.AW, new LabelingFunctions(cadEditor,
				                                                                                    () => calculationDocument.GetDpni(Trade.WasteWater).GetCalculationResult(),
				                                                                                    LabelingTradeId.AW,
				                                                                                    new HydraulicLabelingParams(),
				                                                                                    calculationDocument.ApplicationData.UserConfigDirectory,
				                                                                                    calculationDocument.ApplicationData.ProgramDataDirectory,
				                                                                                    () => calculationDocument.GetRaumRepository(Trade.WasteWater))},
				                                  { GewerkId.HZ, new LabelingFunctions(cadEditor,
				                                                                           () => calculationDocument.GetDpni(Trade.Heating).GetCalculationResult(),
				                                                                           LabelingTradeId.HZ,
				                                                                           new HydraulicLabelingParams(),
				                                                                           calculationDocument.ApplicationData.UserConfigDirectory,
				                                                                           calculationDocument.ApplicationData.ProgramDataDirectory,
				                                                                           () => calculationDocument.GetRaumRepository(Trade.Heating))},
				                                  { GewerkId.TW, new LabelingFunctions(cadEditor,
				                                                                                    () => calculationDocument.GetDpni(Trade.PotableWater).GetCalculationResult(),
				                                                                                    LabelingTradeId.TW,
				                                                                                    new HydraulicLabelingParams(),
				                                                                                    calculationDocument.ApplicationData.UserConfigDirectory,
				                                                                                    calculationDocument.ApplicationData.ProgramDataDirectory,
				                                                                                    () => calculationDocument.GetRaumRepository(Trade.PotableWater))}
				                                };

			var documentContext = new DocumentContext(calculationDocument, studioDrawingFunctions, drawingFunctionsPerGewerk, cadAccentuationService, perspectiveController,
			                                          _activeViewReadOnlyAndCommandLineVisibilitySetter, strangSymbolArrangementService, pipeDiameterSymbolArrangementService, () => document.Modified = true, document.UnityContainer, document.CadDocument, gewerkId => projectDataStore.GetOrCreateItem<UiSettings>().GewerkId = gewerkId);
			componentAndPerspectiveSelectionService.DocumentContext = documentContext;
			componentAndPerspectiveSelectionService.CalculationDocument = calculationDocument;
			studioDrawingFunctions.RbzConfigurationRepository = documentContext.RbzConfigurationRepository;
			studioDrawingFunctions.CadAccentuationService = cadAccentuationService;

			// The archive lives next to the drawing under the drawing's full file name plus
			// ".dencalc". For example, "Plan.dwg" becomes "Plan.dwg.dencalc".
			var fileName = GetDenCalcFileName(document);
			documentContext.LoadDpniDocument(fileName);

			// This is read after LoadDpniDocument, so the trade stored in this drawing's
			// UiSettings is used. GewerkId2Trade returns a nullable Trade, and that null-able
			// value is what _onLoadingDocument receives.
			drawingFunctions.Gewerk = projectDataStore.GetOrCreateItem<UiSettings>().GewerkId;
			var trade = drawingFunctions.Gewerk.GewerkId2Trade();

			document.Saving += Doc_Saving;
			document.SavingAsRecovery += Document_SavingAsRecovery;

            // ValidateAllTrades is switched on only when floor-plan pipe diameter symbols are
            // licensed and the drawing is of type plan. In every other case the calculation
            // document keeps its default.
            if (HydraulicLicenseInformation.IsGrundrissPipeDiameterSymboleSupported())
				{
				documentContext.ActivateGrundrissPipeDiameterSymbole();
				if(document.DrawingInfo.DrawingType == Talrovel.Core.CadApi.DrawingInfos.DrawingType.plan)
					{
					calculationDocument.ValidateAllTrades = true;
					}
				}

			// The load callback runs before DocumentContext is registered in the container.
			_onLoadingDocument(calculationDocument, trade);
			document.UnityContainer.RegisterInstance(documentContext);
			// The parts list commands (253) ask the selected trade for its parts list; the Partslist command is also given the
			// accessory service (without progress: its handler is a delegate, which the container cannot build).
			document.UnityContainer.RegisterInstance<Talrovel.Studio.Partslist.Services.IGewerkStücklistenController>(new PartsList.GewerkStücklistenController4Dpni(documentContext));
			document.UnityContainer.RegisterInstance(new Talrovel.Common.Partslist.Services.Zubehör.ZubehörErmittlungsService(null));

			drawingFunctions.PrepareDrawing();

			/***********************************************************
			 * Ereignishandler registrieren, die bei Änderungen am Cad-Dokument aufgerufen werden sollen oder bei Änderungen der App bzw. des Cad-Dokuments
			 ***********************************************************/

			void zoomHandlesHandler(object s, IEnumerable<string> handles)
				{
				ZoomHandles(cadEditor, handles);
				}

			// The context raises ZoomHandles with CAD handle strings; they are resolved and zoomed
			// to in this document's editor.
			documentContext.ZoomHandles += zoomHandlesHandler;

			// The same handler is used for both modifications and erasures. Keeping it in a
			// variable is what allows drawingClosedHandler to remove it again.
			EventHandler<DrawingObjectEventArgs> cadDocumentChangeHandler = (o, args) => OnCadDocumentChanged(calculationDocument, documentContext, args);
			document.CadDocument.Drawing.ObjectModified += cadDocumentChangeHandler;
			document.CadDocument.Drawing.ObjectErased += cadDocumentChangeHandler;

			EventHandler<IEnumerable<string>> cadDocumentSelectionChangedHandler = (o, handles) =>
				{
				// The handles are materialized once into an array, with null turned into an empty
				// array. The context and the published SelectionChangedEvent then share one
				// snapshot, and a lazy sequence is not enumerated twice.
				var selection = handles as string[] ?? handles?.ToArray() ?? Array.Empty<string>();
				documentContext.OnCadSelectionChanged(selection);
				_globalEventAggregator.Publish(new SelectionChangedEvent(this, selection));
				};
			document.CadDocument.SelectionChanged += cadDocumentSelectionChangedHandler;

			// Removes every handler added to the CAD document, the calculation document and the
			// context, including itself. The calculation document is then disposed only if it
			// implements IDisposable.
			void drawingClosedHandler(object sender, EventArgs args)
				{
				document.CadDocument.SelectionChanged -= cadDocumentSelectionChangedHandler;
				document.CadDocument.Drawing.ObjectModified -= cadDocumentChangeHandler;
				document.CadDocument.Drawing.ObjectErased -= cadDocumentChangeHandler;
				UnregisterDocumentEvents(calculationDocument, documentModifiedHandler);
				documentContext.ZoomHandles -= zoomHandlesHandler;
				document.Saving -= Doc_Saving;
				document.SavingAsRecovery -= Document_SavingAsRecovery;
				document.CadDocument.DrawingClosed -= drawingClosedHandler;


				(documentContext.CalculationDocument as IDisposable)?.Dispose();


				}

			document.CadDocument.DrawingClosed += drawingClosedHandler;

			// Perspective changes in the studio are forwarded to the context only for this
			// document's subscription.
			_activeDocumentEventAggregator.Subscribe<PerspectiveChangedEvent>(
				args =>
				{
					
					documentContext.OnStudioPerspectiveChanged(args);
					
				}, 
				document);

			// A change to the heating surface assignment has no CAD object, so it is passed on as
			// a change with no object on the CAD layer of the logical room layer.
			// OnCadDocumentChanged then triggers a re-evaluation if that layer is relevant to the
			// calculation.
			_activeDocumentEventAggregator.Subscribe<HeizflächenZuordnungChangedEvent>(
																					   args => OnCadDocumentChanged(
																													calculationDocument,
																													documentContext,
																													new DrawingObjectEventArgs(null,
																																	LogicalLayers
																																		.Instance[
																																			TalrovelLayerId
																																				.Raum]
																																		.CadLayerID)),
				                                                       document);
			}

		/// <summary>
		/// Only Major and Minor are compared; Build and Revision are ignored. For example, 2.3.5
		/// against 2.4.0 gives major 2 = 2, then minor 3 &lt; 4, so the result is negative. 2.4.9
		/// against 2.4.0 gives 0. A null argument throws.
		/// </summary>
		private int CompareMajorMinor(Version v1, Version v2)
			{
			if(v1 == null || v2 == null)
				{
				throw new ArgumentNullException();
				}

			int result = v1.Major.CompareTo(v2.Major);
			if(result != 0)
				{
				return result;
				}

			return v1.Minor.CompareTo(v2.Minor);
			}

		private void CheckCompatibility(IDwgDocument document)
			{
			// Neue Dokumente müssen nicht geprüft werden.
			if(document.IsNew)
				{
				return;
				}

			string CreateHtmlText(string txt) =>
				"<!DOCTYPE html><html><head><meta http-equiv='Content-Type' content='text/html; charset=UTF-8'/><style>* { font-family:\"Calibri\",sans-serif; }</style></head><body>"
				+ txt
				+ "</body></html>";
            // The last-edited version is preferred and the creation version is the fallback. If
            // both are null, CompareMajorMinor throws ArgumentNullException.
            Version lastUsedAppVersion = document.DocumentProperties.LastEditedApplicationVersion ?? document.DocumentProperties.CreateWithApplicationVersion;
            Version zuBearbeitenderAppVersion = _applicationInfo.Version;
			int fileVersionCompareToUsedVersion = CompareMajorMinor(lastUsedAppVersion, zuBearbeitenderAppVersion);
			var fileversion = $"{lastUsedAppVersion.Major}.{lastUsedAppVersion.Minor}";
			var appversion  = $"{zuBearbeitenderAppVersion.Major}.{zuBearbeitenderAppVersion.Minor}";

			// An older file asks the user to confirm the format conversion, and "No" aborts the
			// open. A newer file is always refused after the notice. An equal major.minor version
			// opens without any dialog.
			if(fileVersionCompareToUsedVersion < 0)
                {
                string message1 = $"Diese Zeichnung wurde mit Version <b>" + fileversion + $"</b> gespeichert.<br/>Wenn Sie das Dokument in dieser Version öffnen und speichern, wird es in ein neueres Dateiformat konvertiert.<br/><br/>" +
                                $"Anschließend kann es <b>nicht mehr mit Programmversionen älter als "             + appversion + "</b> geöffnet werden." +
                                "<br/><br/>" +
                                "<b>Möchten Sie das Dokument trotzdem öffnen?"; //Do you want to open the Document anyway?

                if(new Talrovel.Ui.Wpf.Dialogs.MessageBox.MessageBox().Show(CreateHtmlText(message1), "Achtung", TalrovelMessageBoxButton.YesNo, TalrovelMessageBoxImage.Warning) ==
                   TalrovelMessageBoxResult.No)
                    {
                    throw new AbortDocumentOpenException();
                    }
                }
            else if(fileVersionCompareToUsedVersion > 0)
				{
				string message2 = $"<b>Diese Zeichnung wurde zuletzt mit einer neueren Version bearbeitet und kann daher nicht mit der aktuellen Version {appversion} geladen werden. Bitte führen Sie die Bearbeitung dieser Zeichnung in der bisherigen genutzten Version von Talrovel STUDIO fort.</b>";
				new Talrovel.Ui.Wpf.Dialogs.MessageBox.MessageBox().Show(CreateHtmlText(message2), "Hinweis", TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Warning);
				// AbortDocumentOpenException leaves InitializeDwgDocument4Dpni before any
				// calculation objects or handlers have been created.
				throw new AbortDocumentOpenException();
				}
			}

		private CalculationDocument CreateCalculationDocument(IComponentSelectionService componentSelectionService,
			Action<AnalyticalResult> createAnalyseLegend,
			IMaterialRepository filteredMaterialRepository,
			IManufacturerRepository manufacturerRepository, IUnfilteredProductData unfilteredProductData)
			{
			// The connector gets the filtered and unfiltered material data, the assortment, the
			// licensed derivative, the license modes and the available material configurations
			// from this instance's fields.
			var calculationConnector = Talrovel.Core.Calculation.Connector.CalculationConnector.GetInstance(
						filteredMaterialRepository,
						manufacturerRepository,
				        unfilteredProductData,
						_assortmentId,
						_licenseService.InstallationInfo.GetDerivat(),
				        _licenseModes,
						_licenseService.AvailableMaterialConfigurations, null, configurationDataRepository: _configurationDataRepository);

			// The last delegate decides whether a point lies inside a room's drainage area. The
			// internal message view is turned off for the calculation document created here.
			return calculationConnector.NewCalculationDocument(componentSelectionService,createAnalyseLegend, (upwRoom,  point) => upwRoom.IsPositionInsideEntwässerungsfläche(point),activateInternalMessageView:false);
			}

		private static string GetDenCalcFileName(IDwgDocument document)
			{
			return document.FileName + ".dencalc";
			}

		/// <summary>
		/// Behandlerfunktion für ProjectDataChangedEvent.
		/// Überträgt die aktuellen Komponentendaten aus der DPNI in die XDaten des zugehörigen CAD-Objekts.
		/// </summary>
		/// <param name="document">Das betroffene CAD-Dokument</param>
		private static void OnProjectDataChangedEvent(ProjectDataChangedEventArgs eventArgs,
		                                              IDwgDocument document)
			{
			/***************************************************
			 * Cad-Daten aus der DPNI nach Änderungen triggern
			 ***************************************************/

			var oldValue = _isChangingProjectData;

			// The static flag is set for the whole write-back and then restored to its previous
			// value, not to false, so nested calls keep the outer state. While it is set,
			// OnCadDocumentChanged still notifies the context but does not request a project
			// evaluation for CAD changes caused by this update.
			try
				{
				_isChangingProjectData = true;

				// Aktuelle Projekt- oder Entityinformationen aus der DPNI holen
				var currentEntityData = eventArgs.Dpni.GetComponentData(eventArgs.Handle);

				// UpdateComponentData returns a byte value, and that value is what is stored in
				// the CAD object's entity XData.
				var oldCadData = eventArgs.Dpni.UpdateComponentData(eventArgs.Handle, currentEntityData);
				var cadObject = document.CadDocument.CadObjects.TryGetCadObject((CadHandle)eventArgs.Handle);
				// A handle that no longer resolves to a CAD object, for example after an erase, is
				// skipped. The component data update above has still been done in that case.
				if(cadObject != null)
					{
					cadObject.XDaten[CadGraphicObject.EntityDataId].SetBinaryData(oldCadData);
					document.CadDocument.CadObjects.Update(cadObject);
					}
				}
			finally
				{
				_isChangingProjectData = oldValue;
				}
			}

		private void CalculationDocument_DocumentModified(IDwgDocument document)
			{
			// Any modification reported by the calculation document marks the drawing as modified,
			// so the save path and the archive write at Doc_Saving are triggered.
			document.Modified = true;
			}

		private void CalculationDocument_FeatureAllowedRequest(object sender, FeatureAllowedEventArgs e)
			{

			// Only the three licensed features are answered. For any other feature, e.IsAllowed is
			// left as the sender set it.
			switch(e.Feature)
				{
				case DpniFeatures.PressurePipeCalculation:
					e.IsAllowed = AllowPressurePipeCalculation;
					break;
				case DpniFeatures.VacuumCalculation:
					e.IsAllowed = AllowVacuumCalculation;
					break;
				case DpniFeatures.MultiThermalGenerators:
					e.IsAllowed = AllowMultipleThermalGenerators;
					break;
				default:
					break;
				}
			}

		private void CalculationDocument_PrintFileExported(object sender, PrintFileExportedEventArgs e)
			{
			// The active project is read on the calling thread, and only the add is marshalled to
			// the UI thread. When no project is open, the exported file is not added anywhere.
			var activeProject = _projectServices.ActiveProject;

			if(activeProject is null)
				{
				return;
				}

			ThreadingHelper.InvokeInUiThread(() =>
				{
				activeProject.TryAddExistingFile(e.ExportedFileName);
				});
			}

		/// <summary>
		/// Behandlerfunktion für Event Document_Saving. Speichert Projektdaten im gleichnamigen Archiv
		/// </summary>
		private void Doc_Saving(object sender, DocumentEventArgs e)
			{
			var denCalcFileName = GetDenCalcFileName(e.Document as IDwgDocument);
			SaveDenCalcFile(e.Document, denCalcFileName);
			}

        private void Document_SavingAsRecovery(object sender, IDocument e)
			{
			var denCalcFileName = GetDenCalcFileName(e as IDwgDocument);
			// Recovery saves write to the same name with ".bak" appended, for example
			// "Plan.dwg.dencalc.bak", so the regular archive is not overwritten.
			SaveDenCalcFile(e, denCalcFileName + ".bak");
			}

		private static void SaveDenCalcFile(IDocument doc, string archiveFileName)
			{
			// This relies on the DocumentContext instance registered in the document's container
			// during initialization.
			var documentProvider = doc.UnityContainer.Resolve<DocumentContext>();
			documentProvider.SaveDpniDocument(archiveFileName);
			}

		/// <summary> Ändert den sichtbaren Bildausschnitt (Zoom oder Pan) so, dass die angegebenen CAD-Objekte mit etwas Rand drumrum
		/// vollständig sichtbar sind. </summary>
		private static void ZoomHandles(ICadEditor cadEditor, IEnumerable<string> handles)
			{
			// The zoom runs inside an IgnoreCadDocumentModificationsSection on the drawing. The
			// using block disposes that section even if Zoom throws.
			using (new IgnoreCadDocumentModificationsSection(cadEditor.Drawing))
				{
				// A null handle sequence becomes an empty array, so Zoom is still called, with an
				// empty collection.
				CadHandle[] cadHandles = handles != null
					                         ? handles.Select(h => new CadHandle(h)).ToArray()
					                         : Array.Empty<CadHandle>();
				cadEditor.Zoom(new CadHandleCollection(cadEditor.Drawing) { cadHandles });
				}
			}

		/// <summary>
		/// Static, so a write-back running in one document also suppresses re-evaluation in
		/// OnCadDocumentChanged for every other document while the flag is set.
		/// </summary>
		private static bool _isChangingProjectData;
		/// <summary>
		/// Static, so the logical layers are disabled once per process and not per document or per
		/// initializer instance.
		/// </summary>
		private static bool _areLogicalLayersInitialized;

		private readonly IActiveDocumentEventAggregator _activeDocumentEventAggregator;
		private readonly Action<bool, bool> _activeViewReadOnlyAndCommandLineVisibilitySetter;
		private readonly ILicenseService _licenseService;
		private readonly IApplicationInfo _applicationInfo;
		private readonly ICommandInterpreter _commandInterpreter;
		private readonly ConfigurationDataRepository _configurationDataRepository;
		private readonly AssortmentId _assortmentId;
		private readonly IGlobalEventAggregator _globalEventAggregator;
		private readonly IReadOnlyDictionary<Trade, LicenseMode> _licenseModes;

		/// <summary>
		/// Wird beim Laden eines Dokuments aufgerufen
		/// </summary>
		private readonly Action<ICalculationDocument, Trade?> _onLoadingDocument;

		private readonly IPerspectiveController _perspectiveController;
		private readonly IProjectServices _projectServices;

		private void OnCadDocumentChanged(ICalculationDocument calculationDocument, DocumentContext documentContext, DrawingObjectEventArgs args)
			{
			// The context is always notified first, even during a project data write-back; only
			// the re-evaluation below is skipped then.
			documentContext.OnCadDocumentChanged(args);

			if(_isChangingProjectData)
				{
				return;
				}

			/***************************************************
			 * Berechnungsrelevante Layeränderungen ans Berechnungsmodell propagieren
			 ***************************************************/

				{
				var logicalLayers = LogicalLayers.Instance;
				var layerId = args.LayerId;
				// Changes on CAD layers that do not map to a logical layer give null and are
				// ignored.
				LogicalLayer layer = logicalLayers.TryGetLogicalLayerByCadLayerId(layerId, null);

				// Berechnungsrelevante Layer werden "echtzeit" ins Berechnungsmodell propagiert
				if(layer is not null && layer.Berechnungsrelevant)
					{
					// The trade comes from the layer's trade first, then from the trade selected
					// in the context. When neither gives one, no evaluation is requested.
					Trade? trade = layer.GewerkId.GewerkId2Trade() ?? documentContext.SelectedTrade?.Trade;
					if(trade != null)
						{
						calculationDocument.GetDpni(trade.Value).RequestProjectEvaluation();
						}
					}
				}
			}

		private void Plugin_ComponentChanged(object sender, string e)
			{
			// The sender is cast to IDpni, so this handler is only meant for the ComponentChanged
			// events attached in RegisterDocumentEvents. The string is the component handle that
			// OnProjectDataChangedEvent later resolves to a CAD object.
			_globalEventAggregator.Publish(new ProjectDataChangedEventArgs((IDpni)sender, e));
			}

		private void RegisterDocumentEvents(ICalculationDocument calculationDocument, EventHandler documentModifiedHandler)
			{
			// Attaches to the same three trade instances that UnregisterDocumentEvents detaches
			// from. Adding a trade here needs the matching removal there.
			calculationDocument.FeatureAllowedRequest += CalculationDocument_FeatureAllowedRequest;
			calculationDocument.GetDpni(Trade.WasteWater).ComponentChanged += Plugin_ComponentChanged;
			calculationDocument.GetDpni(Trade.Heating).ComponentChanged += Plugin_ComponentChanged;
			calculationDocument.GetDpni(Trade.PotableWater).ComponentChanged += Plugin_ComponentChanged;
			calculationDocument.DocumentModified += documentModifiedHandler;
			}

		private void UnregisterDocumentEvents(ICalculationDocument calculationDocument, EventHandler documentModifiedHandler)
			{
			calculationDocument.FeatureAllowedRequest -= CalculationDocument_FeatureAllowedRequest;
			calculationDocument.GetDpni(Trade.WasteWater).ComponentChanged -= Plugin_ComponentChanged;
			calculationDocument.GetDpni(Trade.Heating).ComponentChanged -= Plugin_ComponentChanged;
			calculationDocument.GetDpni(Trade.PotableWater).ComponentChanged -= Plugin_ComponentChanged;
			calculationDocument.DocumentModified -= documentModifiedHandler;
			}
		}
	}
