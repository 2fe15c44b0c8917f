/*
 * Turns simulated boilers with their pumps, valves, measure points and flow paths into nested
 * Table and Record objects for report printing. GetBoilerTable walks the boilers in Oks order, and
 * for each one GetBoilerRecord gathers the pump, valve, thermostatic valve, electronic valve, flow
 * path and dashboard tables; each flow path adds its sections and two rendered charts.
 * GetPrüfprotokollTable builds one test protocol record per boiler from the same sub-tables plus
 * project cover data. Every Get...Record method also accepts a missing item and then returns the
 * same fields with null values, which many tables receive beside their data records.
 */
using Talrovel.Common;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.WPF.Conversion;
using Talrovel.Ui.Wpf.Extensions;
using Talrovel.TelerikUtils.Dashboard;
using Talrovel.Core.Hydraulic.Reporting.Common;
using Talrovel.Core.Hydraulic.Reporting.Simulation.Properties;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Parameter;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Core.Simulation.Symbols.MeasurePoints;
using Talrovel.Core.Simulation.UI;
using Talrovel.Core.Simulation.UI.WpfControls;
using Talrovel.Material.Articles.Contract;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Ui;
using Talrovel.Ui.Wpf;
using Talrovel.Ui.Wpf.Graphics;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.Views;
using Talrovel.Core.Material.Contracts;
using Application = System.Windows.Application;
using SectionLayer = Talrovel.Core.Simulation.Network.SectionLayer;
using Installation = Talrovel.Common.Installation;

namespace Talrovel.Core.Hydraulic.Reporting.Simulation.ReportModels.Generators
{
    /// <summary>
    /// Holds only readonly fields set in the constructor; the table getters read them but never
    /// change them, so calls share no other state through the instance.
    /// </summary>
    public class CirculationReportGenerator
    {
        /// <summary>
        /// Only its Sortiment is read, as the product range argument of each QR code URL lookup.
        /// </summary>
        private readonly Installation.Derivat _derivat;
        /// <summary>
        /// Maps an item's DatanormLink to an article for pump, valve and thermostatic valve
        /// records; when it returns null the record's QRCode stays null. Measure points and the
        /// test protocol header use the delegate passed to those methods instead.
        /// </summary>
        private readonly Func<DatanormLink, IArticle> _getArticle;
        /// <summary>
        /// Called for every pump record with the pump's manufacturer id, and also for the empty
        /// template record, where the argument is null.
        /// </summary>
        private readonly Func<string, Bitmap> _getHerstellerLogo;
        /// <summary>
        /// Called for every pump record, and with null for the template record, to fill the
        /// Kennlinie image field.
        /// </summary>
        private readonly Func<SimulationPump, Bitmap> _getPumpCharacteristicLineImage;
        /// <summary>
        /// Handed to the pressure curve control each time a flow path record renders its chart.
        /// </summary>
        private readonly IMaterialRepository _materialRepository;

        /// <summary>
        /// Stores the arguments without checks, so a null delegate only fails when a record first
        /// calls it.
        /// </summary>
        public CirculationReportGenerator(Func<DatanormLink, IArticle> getArticle,
            Func<SimulationPump, Bitmap> getPumpCharacteristicLineImage,
            Func<string, Bitmap> getHerstellerLogo,
            IMaterialRepository materialRepository,
            Installation.Derivat derivat)
        {
            _getArticle = getArticle;
            _getPumpCharacteristicLineImage = getPumpCharacteristicLineImage;
            _getHerstellerLogo = getHerstellerLogo;
            _materialRepository = materialRepository;
            _derivat = derivat;
        }

        #region Table getter

        /// <summary>
        /// Builds the top-level boiler table with one progress step per boiler; flow path progress
        /// for each boiler is published separately inside GetFlowpathTable. A cancel requested
        /// through the progress event throws OperationCanceledByUserException out of DoEvents, so
        /// no partial table is returned. rootObjectFilter becomes this table's RecordFilter, while
        /// flowPathRecordFilter is passed down to every boiler's flow path table.
        /// </summary>
        public Table GetBoilerTable(ProgressManager progressManager, IRaumRepository raumRepository,
            Boiler[] boilers, Func<Record, bool> rootObjectFilter, Func<Record, bool> flowPathRecordFilter)
        {
            var progressEvent = new ProgressEvent(Resources.ProgressTitel_Aktualisiere_Bericht_Trinkwassererwärmer,
                boilers.Length);

            progressManager.PublishProgress(progressEvent);
            var boilerRecords = new List<Record>();
            progressManager.PublishProgress(progressEvent);

			// A null Oks sorts like an empty string, so boilers without one come first; for
			// example null, "1.10" and "1.02" end up in the order null, "1.02", "1.10".
			foreach (var boiler in boilers.OrderBy(b => b.Oks ?? string.Empty))
			{
				boilerRecords.Add(this.GetBoilerRecord(progressManager, raumRepository, flowPathRecordFilter, boiler));

				// The value is raised only after the record is finished, so with 4 boilers the
				// progress reads 1 of 4 once the first boiler, including all its flow path charts,
				// is done.
				progressEvent.ProgressValue++;

				progressManager.PublishProgress(progressEvent);

				// Lets the dispatcher show the progress and checks for cancellation after each
				// boiler.
				DoEvents(progressEvent);
			}

			// The second argument is GetBoilerRecord called without a boiler, giving the same
			// fields and sub-tables with null values; it is built after the loop and publishes no
			// flow path progress, since it has no flow paths.
			return new Table("SimulationCoreFilteredBoilers",
				this.GetBoilerRecord(progressManager, raumRepository, flowPathRecordFilter), boilerRecords)
			{ RecordFilter = rootObjectFilter };
		}

		/// <summary>
		/// With a null boiler only the null-valued dashboard record is passed, with no record list.
		/// Otherwise each item from the factory becomes one record, in the factory's order.
		/// </summary>
		public Table GetDashboardTable(Boiler boiler)
		{
			var tableName = "DashboardTable";
			if (boiler == null)
				return new Table(tableName, GetDashboardRecord());
			var dashboardItems = DashboardItemFactory.CreateDashbordItems(boiler);
			var dashboardButtons = new List<Record>();
			foreach (var dashboardItem in dashboardItems)
			{
				var dashboardRecord = GetDashboardRecord(dashboardItem);
				dashboardButtons.Add(dashboardRecord);
			}

			return new Table(tableName, GetDashboardRecord(), dashboardButtons);
		}

		/// <summary>
		/// Builds the test protocol table: one record per boiler, ordered by Oks, combining the
		/// boiler's equipment tables with project and planner data from projektDeckblatt. Its
		/// Liegenschaft and Planer parts are dereferenced without null checks, so they must be set
		/// whenever boilers is not empty. The getArticle argument, not the injected delegate,
		/// drives the boiler and measure point QR codes; the nested pump and valve records still
		/// use the injected one.
		/// </summary>
		public Table GetPrüfprotokollTable(IRaumRepository raumRepository,
			ProjektDeckblatt projektDeckblatt,
			Func<DatanormLink, IArticle> getArticle,
			Func<SimulationPump, Bitmap> getPumpCharacteristicLineImage,
			Func<string, Bitmap> getHerstellerLogo,
			string documentName, Boiler[] boilers)
        {
            //Create check box image
            var bitmap = ImageHelper.ConvertToBitmap(ImageHelper.CreateBitmapImageFromResource(this, @"\Images\rect31.png"));
            // The check box bitmap loaded just above is one instance, shared by the CheckBoxImage
            // field of every protocol record.
            var prüfprotokolle = new List<Record>();
            // Read once and reused for every boiler's QR code URL.
            var baureihe = _derivat.Sortiment;

            // With no boilers the table still gets exactly one record. Every nested table is built
            // from null, and every field has a name and type but no value, so the layout stays
            // complete.
            if (!boilers.Any())
            {
				var prüfprotokoll = new Record(
				new Table[]
				{
					GetPumpsTable(raumRepository, null),
					GetThermValvesTable(raumRepository, null),
					GetElectronicValvesTable(raumRepository, null),
					GetValveTable(raumRepository, null),
					GetMeasurePointsTable(null, null)
				},
				new Field("IsCooler", typeof(bool)),
				new Field("Bezeichnung", typeof(string)),
				new Field("Kurztext1", typeof(string)),
				new Field("Kurztext2", typeof(string)),
				new Field("Bezeichnung", typeof(string)),
				new Field("ProduktBild", typeof(Bitmap)),
				new Field("QRCode", typeof(string)),
				new Field("Austrittstemperatur", typeof(double)),
				new Field("Druckdatum", typeof(string)),
				new Field("Projektbezeichnung", typeof(string)),
				new Field("Projektstrasse", typeof(string)),
				new Field("ProjektPlzUndOrt", typeof(string)),
				new Field("PrüferName", typeof(string)),
				new Field("PrüferStrasse", typeof(string)),
				new Field("PrüferPlzUndOrt", typeof(string)),
				new Field("Sachbearbeiter", typeof(string)),
				new Field("CheckBoxImage", typeof(Bitmap)),
				new Field("DocumentName", typeof(string)),
				new Field("GebäudeNummerUndGeschossName", typeof(string)),
				new Field("RaumNummerUndRaumName", typeof(string)),
				new Field("GebäudeNummer", typeof(string)),
				new Field("GeschossNummer", typeof(string)),
				new Field("RaumNummer", typeof(string)),
				new Field("Oks", typeof(string))
				);
				return new Table("Prüfprotokolle", prüfprotokoll);
			}

			// Boilers without an Oks sort first, as an empty string, in the same order
			// GetBoilerTable uses.
			foreach (var boiler in boilers.OrderBy(z => z.Oks ?? string.Empty))
            {
                // QRCode is filled only when getArticle returns an article for the boiler's link;
                // otherwise it stays null.
                var article = getArticle(boiler.DatanormLink);
                // When the room lookup yields null, all location fields are null and the combined
                // fields fall back to " - "; building "B1" with floor "OG2" gives "B1 - OG2".
                var raumInfo = raumRepository.TryGetRaumInfo(boiler.Oks);
                var gebaeudeNummer = raumInfo?.Gebäude.FormattedId;
                var geschossName = raumInfo?.Geschoss.Name;
                var geschossNummer = raumInfo?.Geschoss.Id;
                var raumNummer = raumInfo?.Raum.FormattedId;
                var raumName = raumInfo?.Raum.Name;
                // Duplicates are dropped first. The valves are then split into the electronic ones
                // and the remaining static ones, so each valve lands in exactly one of the two
                // tables.
                var thermValves = boiler.ThermValves.Distinct().ToArray();
                var electronicValves = GetElectronicValves(thermValves).ToArray();
                var staticThermValves = GetThermValves(thermValves).ToArray();
				// The nested tables come in a fixed order: pumps, static thermostatic valves,
				// electronic valves, other valves, measure points. The fields repeat the names and
				// types of the empty-case record above, and Druckdatum is today's date in the
				// current culture's short format.
				var prüfprotokoll = new Record
                (
                        new Table[]
                            {
                              GetPumpsTable(raumRepository, boiler.Pumps),
                              GetThermValvesTable(raumRepository, staticThermValves),
                              GetElectronicValvesTable(raumRepository, electronicValves),
                              GetValveTable(raumRepository, boiler.Valves),
                              GetMeasurePointsTable(getArticle, boiler.Flowpathes)
                            },
                        new Field("IsCooler", typeof(bool), boiler.IsCooler),
                        new Field("Bezeichnung", typeof(string), boiler.Id),
                        new Field("Kurztext1", typeof(string), boiler.ShortText1),
                        new Field("Kurztext2", typeof(string), boiler.ShortText2),
                        new Field("Bezeichnung", typeof(string), boiler.Id),
                        new Field("ProduktBild", typeof(Bitmap), boiler.Image),
                        new Field("QRCode", typeof(string), article != null ? ArticlesExtensions.TryGetRalmeriaArticlesUrl(boiler.DatanormLink.HerstellerId, article.ArticleLink.ArticleNumber, baureihe) : null),
                        new Field("Austrittstemperatur", typeof(double), boiler.OutputTemperature),
                        new Field("Druckdatum", typeof(string), DateTime.Today.ToShortDateString()),
                        new Field("Projektbezeichnung", typeof(string), projektDeckblatt.ProjektBezeichnung),
                        new Field("Projektstrasse", typeof(string), projektDeckblatt.Liegenschaft.Straße),
                        new Field("ProjektPlzUndOrt", typeof(string), projektDeckblatt.Liegenschaft.Postleitzahl + " " + projektDeckblatt.Liegenschaft.Ort),
                        new Field("PrüferName", typeof(string), projektDeckblatt.Planer.UnternehmenZeile1),
                        new Field("PrüferStrasse", typeof(string), projektDeckblatt.Planer.Straße),
                        new Field("PrüferPlzUndOrt", typeof(string), projektDeckblatt.Planer.Postleitzahl + " " + projektDeckblatt.Planer.Ort),
                        new Field("Sachbearbeiter", typeof(string), projektDeckblatt.Planer.Name),
                        new Field("CheckBoxImage", typeof(Bitmap), bitmap),
                        new Field("DocumentName", typeof(string), documentName),
                        new Field("GebäudeNummerUndGeschossName", typeof(string), gebaeudeNummer + " - " + geschossName),
                        new Field("RaumNummerUndRaumName", typeof(string), raumNummer + " - " + raumName),
                        new Field("GebäudeNummer", typeof(string), gebaeudeNummer),
                        new Field("GeschossNummer", typeof(string), geschossNummer),
                        new Field("RaumNummer", typeof(string), raumNummer),
                        new Field("Oks", typeof(string), boiler.Oks)
                    );
                prüfprotokolle.Add(prüfprotokoll);
            }
            // Unlike the empty case, this call passes only the record list, with no separate
            // template.
            return new Table("Prüfprotokolle", prüfprotokolle);
        }

		#endregion Table getter

		#region Report image generation

		/// <summary>
		/// Acts as one message-pump step: invoking an empty action synchronously at Background
		/// priority makes the dispatcher first finish pending work of higher priority, such as
		/// rendering, so progress can update during the long loops. It needs Application.Current to
		/// exist.
		/// </summary>
		private static void DoEvents(ProgressEvent progressEvent)
		{
			Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new Action(() => { }));

			// The check runs after the pump, so a cancel set while queued work ran is noticed
			// before the next item. The exception unwinds every caller, from GetFlowpathTable up
			// through GetBoilerTable.
			if (progressEvent.IsCanceled)
			{
				throw new OperationCanceledByUserException();
			}
		}

		/// <summary>
		/// Renders the pressure chart of one flow path into a 1000 by 400 bitmap. The image
		/// variable is assigned inside the delegate and read afterwards, so the result is non-null
		/// only if ExecuteInUiThread has run the delegate by the time it returns. A null flowpath,
		/// as used for the template record, is simply set as SelectedFlowpath.
		/// </summary>
		private static Bitmap GeneratePressureCurveImage(IMaterialRepository materialRepository, Flowpath flowpath)
		{
			Bitmap image = null;
			System.Windows.Threading.Dispatcher.CurrentDispatcher.ExecuteInUiThread(() =>
			{
				// The white background fills the rendered image; without it, unpainted areas would
				// come out transparent.
				var renderedImage =
					new CirculationPressureControl(materialRepository) { Background = new SolidColorBrush(System.Windows.Media.Colors.White), SelectedFlowpath = flowpath }.CreateRenderedImage(1000, 400);
				// new Bitmap copies the pixels, so the returned image stays valid after the
				// converted bitmap is disposed at the end of the using block.
				using (var bitmap = renderedImage.ConvertBitmapSourceToBitmap())
					image = new Bitmap(bitmap);
			});
			return image;
		}

		/// <summary>
		/// Follows the same rendering path and size as the pressure chart, with a
		/// TemperatureControl that needs no material repository.
		/// </summary>
		private static Bitmap GenerateTemperatureCurveImage(Flowpath flowpath)
		{
			Bitmap image = null;
			System.Windows.Threading.Dispatcher.CurrentDispatcher.ExecuteInUiThread(() =>
			{
				var renderedImage =
					new TemperatureControl { Background = new SolidColorBrush(System.Windows.Media.Colors.White), SelectedFlowpath = flowpath }
						.CreateRenderedImage(1000, 400);
				using (var bitmap = renderedImage.ConvertBitmapSourceToBitmap())
					image = new Bitmap(bitmap);
			});
			return image;
		}

		#endregion Report image generation

		#region Get methods

		/// <summary>
		/// Builds one flow path record: its sections, control devices and fittings as sub-tables,
		/// the hydraulic values as formatted strings, sums over supply and return sections, and
		/// both rendered charts. With a null flowpath the data fields and sums are null, but both
		/// chart controls are still rendered, so even the template record costs two render passes.
		/// </summary>
		private static Record GetFlowpathRecord(IMaterialRepository materialRepository, Flowpath flowpath = null)
		{
			// Sections in layer Tww or Twk feed the Vorlauf sums below, and Twz or Twc sections
			// feed the Rücklauf sums; sections in any other layer appear in neither split.
			var rohrleitungsSections = flowpath?.Sections.Where(sec => sec.Layer == SectionLayer.Tww || sec.Layer == SectionLayer.Twk).ToArray();
			var zirkulationsSections = flowpath?.Sections.Where(sec => sec.Layer == SectionLayer.Twz || sec.Layer == SectionLayer.Twc).ToArray();
			// Sections keep their flow path order; a null flowpath yields a section table without
			// data records.
			var sectionsTable = GetSectionsTable(flowpath?.Sections);
			// The control device and fitting tables come from CirculationPumpReportGenerator,
			// which also receives null for the template.
			var regelorganeTable = CirculationPumpReportGenerator.GetRegelorganeTable(flowpath);
			var einbauteileTable = CirculationPumpReportGenerator.GetEinbauteileTable(flowpath);
			var tables = new[]
			{
				sectionsTable,
				regelorganeTable,
				einbauteileTable
			};
			// LaufendeNummer repeats Id. The Sum calls stay null rather than 0 for a null flowpath
			// because of the ?. chain. For example, Tww sections of 3 m and 2.5 m plus one Twz
			// section of 4 m give LeitungslängeVorlauf from 5.5 and LeitungslängeRücklauf from 4.
			// The two chart fields are evaluated last, while the record is constructed.
			return new Record(tables,
									   new Field("Id", typeof(string), flowpath?.Id),
									   new Field("SimulationPump", typeof(SimulationPump), flowpath?.SimulationPump),
									   new Field("VsLh", typeof(string), GlobalizationHelper.GetVolumenstromInLh(flowpath?.Vs)),
									   new Field("VsLs", typeof(string), GlobalizationHelper.GetVolumenstromInLs(flowpath?.Vs)),
									   new Field("VsSoll", typeof(string), GlobalizationHelper.GetVolumenstromInLh(flowpath?.VsSoll)),
									   new Field("LxRz", typeof(string), GlobalizationHelper.GetDruckverlustInHPa(flowpath?.LxRz)),
									   new Field("PApp", typeof(string), GlobalizationHelper.GetDruckverlustInHPa(flowpath?.PApp)),
									   new Field("PValve", typeof(string), GlobalizationHelper.GetDruckverlustInHPa(flowpath?.PValve)),
									   new Field("PThermValve", typeof(string), GlobalizationHelper.GetDruckverlustInHPa(flowpath?.PThermValve)),
									   new Field("DeltaP", typeof(string), GlobalizationHelper.GetDruckverlustInHPa(flowpath?.DeltaP)),
									   new Field("SimulationPumpName", typeof(string), flowpath?.SimulationPump.Name),
									   new Field("Length", typeof(string), GlobalizationHelper.GetLängeInM(flowpath?.Length)),
									   new Field("Dpverf", typeof(string), GlobalizationHelper.GetDruckInHPa(flowpath?.Dpverf)),
									   new Field("PPump", typeof(string), GlobalizationHelper.GetDruckInHPa(flowpath?.PPump)),
									   new Field("IsCooler", typeof(bool), flowpath?.SimulationPump?.Section.Boiler.IsCooler),
									   new Field("LaufendeNummer", typeof(string), flowpath?.Id),
									   new Field("LeitungslängeVorlauf", typeof(string),
											GlobalizationHelper.GetLängeInM(rohrleitungsSections?.Sum(s => s.Length))),
									   new Field("LeitungslängeRücklauf", typeof(string),
										   GlobalizationHelper.GetLängeInM(zirkulationsSections?.Sum(s => s.Length))),
									   new Field("Leitungslänge", typeof(string), GlobalizationHelper.GetLängeInM(flowpath?.Length)),
									   new Field("LxR_Rücklauf", typeof(string),
											GlobalizationHelper.GetDruckverlustInHPa(zirkulationsSections?.Sum(s => s.RxL))),
									   new Field("Z_Rücklauf", typeof(string),
											GlobalizationHelper.GetDruckverlustInHPa(zirkulationsSections?.Sum(s => s.Z))),
									   new Field("LxR+Z_Rücklauf", typeof(string),
											GlobalizationHelper.GetDruckverlustInHPa(zirkulationsSections?.Sum(s => s.RxLz))),
									   new Field("LxR_Vorlauf", typeof(string),
											GlobalizationHelper.GetDruckverlustInHPa(rohrleitungsSections?.Sum(s => s.RxL))),
									   new Field("Z_Vorlauf", typeof(string),
											GlobalizationHelper.GetDruckverlustInHPa(rohrleitungsSections?.Sum(s => s.Z))),
									   new Field("LxR+Z_Vorlauf", typeof(string),
											GlobalizationHelper.GetDruckverlustInHPa(rohrleitungsSections?.Sum(s => s.RxLz))),
									   new Field("DruckdifferenzDerZirkulationspumpen", typeof(string),
										   GlobalizationHelper.GetDruckInHPa(flowpath?.SimulationPump?.DeltaP)),
									   new Field("PressureCurveImage", typeof(Bitmap), GeneratePressureCurveImage(materialRepository, flowpath)),
									   new Field("TemperatureCurveImage", typeof(Bitmap), GenerateTemperatureCurveImage(flowpath))
									);
		}

		/// <summary>
		/// Builds the flow path table for one boiler and publishes its own progress event, titled
		/// with the boiler name and counting the flow paths. Progress and cancellation are checked
		/// after every path, each of which renders two charts.
		/// </summary>
		private static Table GetFlowpathTable(ProgressManager progressManager, string boilerName,
			IEnumerable<Flowpath> flowpathes, Func<Record, bool> flowPathRecordFilter, IMaterialRepository materialRepository)
		{
			var flowPathRecords = new List<Record>();

			// A null list, as passed for the template boiler record, skips progress entirely and
			// leaves the table without data records.
			if (flowpathes != null)
			{
				Flowpath[] flowpathsArray;

				// Reuses an existing array instead of copying, so the sequence is enumerated once
				// and its length is known for the progress total.
				if (flowpathes is Flowpath[] flowpathArray)
					flowpathsArray = flowpathArray;
				else
					flowpathsArray = flowpathes.ToArray();

				var pathesProgressEvent =
					new ProgressEvent(
						string.Format(Resources.ProgressTitel_Aktualisiere_Bericht_Fließwege_x, boilerName), flowpathsArray.Length);
				progressManager.PublishProgress(pathesProgressEvent);

				foreach (var flowpath in flowpathsArray)
				{
					flowPathRecords.Add(GetFlowpathRecord(materialRepository, flowpath));

					pathesProgressEvent.ProgressValue++;

					progressManager.PublishProgress(pathesProgressEvent);

					DoEvents(pathesProgressEvent);
				}
			}
			// flowPathRecordFilter is attached as this table's RecordFilter; the template record
			// again comes from a null flow path.
			return new Table("SimulationCoreFilteredBoilersFilteredFlowpaths", GetFlowpathRecord(materialRepository),
				flowPathRecords)
			{
				RecordFilter = flowPathRecordFilter
			}; ;
		}
		/// <summary>
		/// Each section becomes a record from NetworkReporGenetrator.GetSectionRecord with false as
		/// its first argument, and the same call without a section supplies the template.
		/// </summary>
		private static Table GetSectionsTable(IEnumerable<Section> flowpathSections)
		{
			var sectionRecords = new List<Record>();
			if (flowpathSections != null)
				foreach (var section in flowpathSections)
				{
					var sectionRecord = NetworkReporGenetrator.GetSectionRecord(false, section);
					sectionRecords.Add(sectionRecord);
				}
			return new Table("SimulationCoreFilteredBoilersFilteredFlowpathsSections", NetworkReporGenetrator.GetSectionRecord(false), sectionRecords);
		}

		/// <summary>
		/// Assembles one boiler record: pump, valve, static and electronic thermostatic valve, flow
		/// path and dashboard tables, then boiler and room fields. Valves are collected from all
		/// flow paths of the boiler, not from a boiler-level list. Called with a null boiler, it
		/// produces the template, whose sub-tables get null inputs.
		/// </summary>
		private Record GetBoilerRecord(ProgressManager progressManager,
			IRaumRepository raumRepository,
			Func<Record, bool> flowpathRecordFilter, Boiler boiler = null)
		{
			var pumpTable = GetPumpsTable(raumRepository, boiler?.Pumps);
			var boilerName = boiler?.ToString();
			// A valve that lies on several flow paths, for example in a section shared by two
			// paths, appears once per path after SelectMany; Distinct keeps it once.
			var valveTable = GetValveTable(raumRepository, boiler?.Flowpathes.SelectMany(f => f.GetValves().OfType<Valve>()).Distinct());
			// Electronic valves are excluded here, so the static table lists only plain
			// thermostatic valves.
			var thermValveTable = GetThermValvesTable(raumRepository, boiler?.Flowpathes.SelectMany(f => f.GetValves().OfType<ThermValve>().Where(x => x is not ElectronicValve)).Distinct());
			// All thermostatic valves are passed on, but GetElectronicValvesTable keeps only the
			// ElectronicValve instances, so no valve appears in both tables.
			var electronicValveTable = GetElectronicValvesTable(raumRepository, boiler?.Flowpathes.SelectMany(f => f.GetValves().OfType<ThermValve>()).Distinct());
			// Uses the injected material repository; flow path progress is published from inside
			// this call.
			var flowPathTable = GetFlowpathTable(progressManager, boilerName, boiler?.Flowpathes, flowpathRecordFilter, _materialRepository);
			var dashboardTable = GetDashboardTable(boiler);
			var raumInfo = raumRepository.TryGetRaumInfo(boiler?.Oks);
			var gebaeudeNummer = raumInfo?.Gebäude.FormattedId;
			var geschossName = raumInfo?.Geschoss.Name;
			var geschossNummer = raumInfo?.Geschoss.Id;
			var raumNummer = raumInfo?.Raum.FormattedId;
			var raumName = raumInfo?.Raum.Name;

			var tables = new[] { pumpTable, valveTable, thermValveTable, electronicValveTable, flowPathTable, dashboardTable };
			// IsDisinfected compares the simulation mode, so a null boiler gives false rather than
			// null. The three Exists flags report whether each valve table has any records. A
			// missing room gives " - " in the two combined location fields.
			var fields = new[]
			{
				new Field("IsCooler", typeof(bool), boiler?.IsCooler),
				new Field("IsDisinfected", typeof(bool), boiler?.Mode == SimulationMode.Disinfect),
				new Field("Id", typeof(string), boiler?.Id),
				new Field("Tww", typeof(double), boiler?.OutputTemperature),
				new Field("Handle", typeof(string), boiler?.Handle),
				new Field("Shorttext1", typeof(string), boiler?.ShortText1),
				new Field("Shorttext2", typeof(string), boiler?.ShortText2),
				new Field("StaticThermValesExist", typeof(bool), thermValveTable.Records.Any()),
				new Field("AutomaticThermValesExist", typeof(bool), electronicValveTable.Records.Any()),
				new Field("ValesExist", typeof(bool), valveTable.Records.Any()),
				new Field("GebäudeNummerUndGeschossName", typeof(string), gebaeudeNummer + " - " + geschossName),
				new Field("RaumNummerUndRaumName", typeof(string), raumNummer + " - " + raumName),
				new Field("GebäudeNummer", typeof(string), gebaeudeNummer),
				new Field("GeschossNummer", typeof(string), geschossNummer),
				new Field("RaumNummer", typeof(string), raumNummer),
				new Field("Oks", typeof(string), boiler?.Oks),
			};

			return new Record(tables, fields);
		}

		/// <summary>
		/// Maps one dashboard button to a record; the image goes through the PNG conversion with a
		/// transparent background, and the status is stored in its string form. With no button the
		/// other values are null, and the converter is still called, with null.
		/// </summary>
		private Record GetDashboardRecord(DashboardButton dashboardButton = null)
		{
			return new Record(
				new Field("ItemDesignation", typeof(string), dashboardButton?.ItemDesignation),
				new Field("ItemImage", typeof(Bitmap), ImageHelper.ConvertBitmapImage2PngBitmapWithTransparentBackground(dashboardButton?.ItemImage)),
				new Field("TextLine1", typeof(string), dashboardButton?.TextLine1),
				new Field("TextLine2", typeof(string), dashboardButton?.TextLine2),
				new Field("TextLine3", typeof(string), dashboardButton?.TextLine3),
				new Field("ValueText", typeof(string), dashboardButton?.ValueText),
				new Field("DashboardButtonStatus", typeof(string), dashboardButton?.DashboardButtonStatus.ToString()),
				new Field("BackgroundColor", typeof(System.Windows.Media.Color), dashboardButton?.BackgroundColor)
				);
		}

        /// <summary>
        /// Maps one measure point to a record. The article, and with it the QR code, is looked up
        /// only for an actual point, so the template record never calls getArticle. This is why
        /// GetPrüfprotokollTable can pass null for it in the empty case.
        /// </summary>
        private Record GetMeasurePointRecord(Func<DatanormLink, IArticle> getArticle, MeasurePoint measurePoint = null)
        {
			var baureihe = _derivat.Sortiment;
			var article = measurePoint != null ? getArticle(measurePoint.DatanormLink) : null;

			return new Record(
                                new Field("Id", typeof(string), measurePoint?.Id),
                                new Field("Kurztext1", typeof(string), measurePoint?.ShortText1),
                                new Field("Kurztext2", typeof(string), measurePoint?.ShortText2),
                                new Field("Produktbild", typeof(Bitmap), measurePoint?.Image),
                                new Field("UserText", typeof(string), measurePoint?.UserText),
								new Field("QRCode", typeof(string), article != null ? ArticlesExtensions.TryGetRalmeriaArticlesUrl(measurePoint.DatanormLink.HerstellerId, article.ArticleLink.ArticleNumber, baureihe) : null),
                                new Field("Value", typeof(double), measurePoint?.Value),
                                new Field("DisplayValue", typeof(string), measurePoint?.DisplayValue));
        }

        /// <summary>
        /// Collects the measure points of every section on every flow path into one table sorted by
        /// UserText.
        /// </summary>
        private Table GetMeasurePointsTable(Func<DatanormLink, IArticle> getArticle, FlowPathList flowpaths)
        {
            const string tableName = "Messpunkte";
            var measurePoints = new List<Symbol>();
            // Without flow paths, only the null-valued record is passed.
            if (flowpaths == null)
                return new Table(tableName, GetMeasurePointRecord(getArticle));
            var records = new List<Record>();
            foreach (var flowpath in flowpaths)
            {
                foreach (var section in flowpath.Sections)
                {
                    // This per-section order is superseded by the overall sort below; because
                    // OrderBy is stable, points with equal UserText keep their collection order.
                    foreach (var measurePoint in section.MeasurePoints.OrderBy(e => e.UserText))
                    {
                        measurePoints.Add(measurePoint);
                    }
                }
            }

            var measurePointsArray = measurePoints.OrderBy(l => l.UserText).ToArray();

            // With flow paths but no measure points, one blank record is added so the table still
            // has a row.
            if (!measurePointsArray.Any())
            {
                records.Add(GetMeasurePointRecord(getArticle));
            }
            foreach (var measurePoint in measurePointsArray)
            {
                // The list is typed as Symbol, so each entry is cast back, which requires every
                // collected entry to be a MeasurePoint.
                records.Add(GetMeasurePointRecord(getArticle, (MeasurePoint)measurePoint));
            }
            // Here the records are the only argument, with no separate template.
            return new Table(tableName, records);
        }

        /// <summary>
        /// Builds one pump record from the pump's own data and from its longest flow path, which
        /// supplies the fittings and control device tables and the supply and return sums.
        /// </summary>
        private Record GetPumpRecord(IRaumRepository raumRepository, SimulationPump pump = null)
        {
			var baureihe = _derivat.Sortiment;
			// The article lookup, and so the QR code, happens only for a real pump.
			var article = pump != null ? _getArticle(pump.DatanormLink) : null;
			// Sorts ascending by Length and takes the last, that is the longest; for example,
			// lengths of 12, 30 and 18 m pick the 30 m path. Among equal lengths, the stable sort
			// makes the one listed last win. A pump without flow paths gives null.
			var flowpath = pump?.Flowpathes.OrderBy(f => f.Length).LastOrDefault();
			var rohrleitungsSections =
				flowpath?.Sections.Where(sec =>
					sec.Layer == SectionLayer.Tww ||
					sec.Layer == SectionLayer.Twk).ToArray();
			var zirkulationsSections =
				flowpath?.Sections.Where(sec =>
					sec.Layer == SectionLayer.Twz ||
					sec.Layer == SectionLayer.Twc).ToArray();
			var einbauteileTable = CirculationPumpReportGenerator.GetEinbauteileTable(flowpath);
			var regelorganeTable = CirculationPumpReportGenerator.GetRegelorganeTable(flowpath);
			var tables = new[]
			{
				einbauteileTable,
				regelorganeTable
			};
            var raumInfo = raumRepository.TryGetRaumInfo(pump?.Oks);
            var gebaeudeNummer = raumInfo?.Gebäude.FormattedId;
            var geschossName = raumInfo?.Geschoss.Name;
            var geschossNummer = raumInfo?.Geschoss.Id;
            var raumNummer = raumInfo?.Raum.FormattedId;
            var raumName = raumInfo?.Raum.Name;


            // Betriebsdauer is the fixed text 24/7, and DruckdifferenzDerZirkulationspumpen
            // repeats DeltaP in the same format. HerstellerLogo and Kennlinie call the injected
            // delegates even for the template, then with a null id and a null pump.
            return new Record(tables,
									   new Field("Id", typeof(string), pump?.Id),
									   new Field("Company", typeof(string), pump?.Company),
									   new Field("DeltaP", typeof(string), GlobalizationHelper.GetDruckInHPa(pump?.DeltaP)),
									   new Field("Description", typeof(string), pump?.Description),
									   new Field("Handle", typeof(string), pump?.Handle),
									   new Field("Model", typeof(string), pump?.Model),
									   new Field("Name", typeof(string), pump?.Name),
									   new Field("P", typeof(string), GlobalizationHelper.GetDruckInHPa(pump?.P)),
									   new Field("P1", typeof(double), pump?.P1),
									   new Field("ProductName", typeof(string), pump?.ProductName),
									   new Field("PumpMode", typeof(string), pump?.PumpMode),
									   new Field("UserText", typeof(string), pump?.UserText),
									   new Field("V", typeof(string), GlobalizationHelper.GetVolumenstromInLh(pump?.V)),
									   new Field("ProduktBild", typeof(Bitmap), pump?.Image),
									   new Field("QRCode", typeof(string), article != null ? ArticlesExtensions.TryGetRalmeriaArticlesUrl(pump.DatanormLink.HerstellerId, article.ArticleLink.ArticleNumber, baureihe) : null),
									   new Field("Kurztext1", typeof(string), pump?.ShortText1),
									   new Field("Kurztext2", typeof(string), pump?.ShortText2),
									   new Field("LevelId", typeof(string), pump?.Level.ID),
									   new Field("Betriebsdauer", typeof(string), "24/7"),
									   new Field("HerstellerLogo", typeof(Bitmap), _getHerstellerLogo(pump?.DatanormLink.HerstellerId)),
									   new Field("Kennlinie", typeof(Bitmap), _getPumpCharacteristicLineImage(pump)),
									   new Field("IsCooler", typeof(bool), pump?.Section.Boiler.IsCooler),
									   new Field("LaufendeNummer", typeof(string), flowpath?.Id),
									   new Field("LeitungslängeVorlauf", typeof(string),
											GlobalizationHelper.GetLängeInM(rohrleitungsSections?.Sum(s => s.Length))),
									   new Field("LeitungslängeRücklauf", typeof(string),
										   GlobalizationHelper.GetLängeInM(zirkulationsSections?.Sum(s => s.Length))),
									   new Field("Leitungslänge", typeof(string), GlobalizationHelper.GetLängeInM(flowpath?.Length)),
									   new Field("LxR_Rücklauf", typeof(string),
											GlobalizationHelper.GetDruckverlustInHPa(zirkulationsSections?.Sum(s => s.RxL))),
									   new Field("Z_Rücklauf", typeof(string),
											GlobalizationHelper.GetDruckverlustInHPa(zirkulationsSections?.Sum(s => s.Z))),
									   new Field("LxR+Z_Rücklauf", typeof(string),
											GlobalizationHelper.GetDruckverlustInHPa(zirkulationsSections?.Sum(s => s.RxLz))),
									   new Field("LxR_Vorlauf", typeof(string),
											GlobalizationHelper.GetDruckverlustInHPa(rohrleitungsSections?.Sum(s => s.RxL))),
									   new Field("Z_Vorlauf", typeof(string),
											GlobalizationHelper.GetDruckverlustInHPa(rohrleitungsSections?.Sum(s => s.Z))),
									   new Field("LxR+Z_Vorlauf", typeof(string),
											GlobalizationHelper.GetDruckverlustInHPa(rohrleitungsSections?.Sum(s => s.RxLz))),
									   new Field("DruckdifferenzDerZirkulationspumpen", typeof(string),
										   GlobalizationHelper.GetDruckInHPa(pump?.DeltaP)),
									   new Field("GebäudeNummerUndGeschossName", typeof(string), gebaeudeNummer + " - " + geschossName),
									   new Field("RaumNummerUndRaumName", typeof(string), raumNummer + " - " + raumName),
									   new Field("GebäudeNummer", typeof(string), gebaeudeNummer),
									   new Field("GeschossNummer", typeof(string), geschossNummer),
									   new Field("RaumNummer", typeof(string), raumNummer),
									   new Field("Oks", typeof(string), pump?.Oks)
									);
        }

        /// <summary>
        /// Keeps the pumps in the order given, without sorting, and adds the template record built
        /// from a null pump.
        /// </summary>
        private Table GetPumpsTable(IRaumRepository raumRepository, IEnumerable<SimulationPump> pumps)
        {
            var tableName = "SimulationCoreFilteredBoilersPumps";
            var records = new List<Record>();
            if (pumps != null)
            {
                foreach (var pump in pumps)
                {
                    var pumpRecord = GetPumpRecord(raumRepository, pump);
                    records.Add(pumpRecord);
                }
            }

            return new Table(tableName, GetPumpRecord(raumRepository), records);
        }

		/// <summary>
		/// Maps a thermostatic or electronic valve to a record. Produkt joins ShortText1 and
		/// ShortText2 with a space, so "Ventil" and "DN 15" give "Ventil DN 15"; it is only
		/// ShortText1 when ShortText2 is null. FactorySetting is read from OriginalParameter only
		/// when that is a ValveParameter, otherwise it is null.
		/// </summary>
		private Record GetThermValveRecord(IRaumRepository raumRepository, ThermValve valve = null)
		{
			var baureihe = _derivat.Sortiment;
			var article = valve != null ? _getArticle(valve.DatanormLink) : null;
			var raumInfo = raumRepository.TryGetRaumInfo(valve?.Oks);
			var gebaeudeNummer = raumInfo?.Gebäude.FormattedId;
			var geschossName = raumInfo?.Geschoss.Name;
			var geschossNummer = raumInfo?.Geschoss.Id;
			var raumNummer = raumInfo?.Raum.FormattedId;
			var raumName = raumInfo?.Raum.Name;

			return new Record(
									   new Field("Id", typeof(string), valve?.Id),
									   new Field("Image", typeof(Bitmap), valve?.Image),
									   new Field("Active", typeof(bool), valve?.Active),
									   new Field("Adjustment", typeof(double), valve?.Adjustment),
									   new Field("MaxAdjustment", typeof(double), valve?.MaxAdjustment),
									   new Field("MinAdjustment", typeof(double), valve?.MinAdjustment),
									   new Field("Kv", typeof(string), GlobalizationHelper.GetKvWertInM3h(valve?.Kv)),
									   new Field("KvSoll", typeof(string), GlobalizationHelper.GetKvWertInM3h(valve?.KvSoll)),
									   new Field("Hierarchy", typeof(double), valve?.Hierarchy),
									   new Field("Druckverlust", typeof(string), GlobalizationHelper.GetDruckverlustInHPa(valve?.Druckverlust)),
									   new Field("Handle", typeof(string), valve?.Handle),
									   new Field("Name", typeof(string), valve?.Name),
									   new Field("PMax", typeof(string), GlobalizationHelper.GetDruckverlustInHPa(valve?.PMax)),
									   new Field("ProductName", typeof(string), valve?.ProductName),
									   new Field("Pv", typeof(string), valve?.Adjustment),
									   new Field("SectionDn", typeof(double), valve?.SectionDn),
									   new Field("SectionId", typeof(string), valve?.SectionId),
									   new Field("Temp", typeof(string), GlobalizationHelper.GetTemperaturInGradC(valve?.Temp)),
									   new Field("TempSoll", typeof(double), GlobalizationHelper.GetTemperaturInGradC(valve?.TempSoll)),
									   new Field("UserText", typeof(string), valve?.UserText),
									   new Field("Kurztext1", typeof(string), valve?.ShortText1),
									   new Field("Kurztext2", typeof(string), valve?.ShortText2),
									   new Field("Produkt", typeof(string), valve?.ShortText2 == null ? valve?.ShortText1 : valve?.ShortText1 + " " + valve?.ShortText2),
									   new Field("Artikelnummer", typeof(string), valve?.DatanormLink.ArtikelId),
									   new Field("QRCode", typeof(string), article != null ? ArticlesExtensions.TryGetRalmeriaArticlesUrl(valve.DatanormLink.HerstellerId, article.ArticleLink.ArticleNumber, baureihe) : null),
									   new Field("FactorySetting", typeof(double), (valve?.OriginalParameter as ValveParameter)?.Adjustment),
									   new Field("GebäudeNummerUndGeschossName", typeof(string), gebaeudeNummer + " - " + geschossName),
									   new Field("RaumNummerUndRaumName", typeof(string), raumNummer + " - " + raumName),
									   new Field("GebäudeNummer", typeof(string), gebaeudeNummer),
									   new Field("GeschossNummer", typeof(string), geschossNummer),
									   new Field("RaumNummer", typeof(string), raumNummer),
									   new Field("Oks", typeof(string), valve?.Oks)
										);
		}

		/// <summary>
		/// Keeps only the ElectronicValve entries, without repeats. They are sorted by Oks, with
		/// missing ones first as empty strings, then by UserText.
		/// </summary>
		private Table GetElectronicValvesTable(IRaumRepository raumRepository, IEnumerable<ThermValve> baseValves)
		{
			var records = new List<Record>();

			if (baseValves != null)
			{
				foreach (var thermValve in GetElectronicValves(baseValves).OrderBy(z => z.Oks ?? string.Empty).ThenBy(z => z.UserText).ToArray())
				{
					var electronicValve = GetThermValveRecord(raumRepository, thermValve);
					records.Add(electronicValve);
				}
			}

			return new Table("SimulationCoreFilteredBoilersElectronicValves", GetThermValveRecord(raumRepository), records);
		}

		/// <summary>
		/// Keeps the non-electronic valves in input order, unsorted, unlike the electronic and
		/// plain valve tables.
		/// </summary>
		private Table GetThermValvesTable(IRaumRepository raumRepository, IEnumerable<ThermValve> baseValves)
		{
			var records = new List<Record>();

			if (baseValves != null)
			{
				foreach (var thermValve in GetThermValves(baseValves))
				{
					var staticThermValve = GetThermValveRecord(raumRepository, thermValve);
					records.Add(staticThermValve);
				}
			}

			return new Table("SimulationCoreFilteredBoilersStaticThermValves", GetThermValveRecord(raumRepository), records);
		}

		/// <summary>
		/// Returns the input minus every electronic valve. Except is a set difference using default
		/// equality, so duplicates among the remaining valves are dropped too, and it runs lazily
		/// when enumerated.
		/// </summary>
		private IEnumerable<ThermValve> GetThermValves(IEnumerable<ThermValve> thermValves)
		{
			// Materialising avoids enumerating the source twice, once for the electronic filter
			// and once for Except.
			var thermValvesArray = thermValves as ThermValve[] ?? thermValves.ToArray();

			var electronicValves = GetElectronicValves(thermValvesArray);
			var staticThermValves = thermValvesArray.Except(electronicValves);
			return staticThermValves;
		}

		/// <summary>
		/// Filters by runtime type, so subclasses of ElectronicValve count too, and removes
		/// repeats.
		/// </summary>
		private IEnumerable<ElectronicValve> GetElectronicValves(IEnumerable<ThermValve> thermValves)
		{
			return thermValves.OfType<ElectronicValve>().Distinct();
		}

        /// <summary>
        /// Maps a plain valve to a record, with the same room and Produkt handling as the
        /// thermostatic valve record. It has no Kv, TempSoll or factory setting, and reads Pv from
        /// the valve.
        /// </summary>
        private Record GetValveRecord(IRaumRepository raumRepository, Valve valve = null)
        {
			var baureihe = _derivat.Sortiment;
			var article = valve != null ? _getArticle(valve.DatanormLink) : null;
			var raumInfo = raumRepository.TryGetRaumInfo(valve?.Oks);
			var gebaeudeNummer = raumInfo?.Gebäude.FormattedId;
			var geschossName = raumInfo?.Geschoss.Name;
			var geschossNummer = raumInfo?.Geschoss.Id;
			var raumNummer = raumInfo?.Raum.FormattedId;
			var raumName = raumInfo?.Raum.Name;

			return new Record(
                                new Field("Id", typeof(string), valve?.Id),
                                new Field("Image", typeof(Bitmap), valve?.Image),
                                new Field("Active", typeof(bool), valve?.Active),
                                new Field("Adjustment", typeof(double), valve?.Adjustment),
                                new Field("MaxAdjustment", typeof(double), valve?.MaxAdjustment),
                                new Field("MinAdjustment", typeof(double), valve?.MinAdjustment),
                                new Field("KvSoll", typeof(string), GlobalizationHelper.GetKvWertInM3h(valve?.KvSoll)),
                                new Field("Hierarchy", typeof(double), valve?.Hierarchy),
                                new Field("Druckverlust", typeof(string), GlobalizationHelper.GetDruckverlustInHPa(valve?.Druckverlust)),
                                new Field("Handle", typeof(string), valve?.Handle),
                                new Field("Name", typeof(string), valve?.Name),
                                new Field("PMax", typeof(string), GlobalizationHelper.GetDruckverlustInHPa(valve?.PMax)),
                                new Field("ProductName", typeof(string), valve?.ProductName),
                                new Field("Pv", typeof(string), valve?.Pv),
                                new Field("SectionDn", typeof(double), valve?.SectionDn),
                                new Field("SectionId", typeof(string), valve?.SectionId),
                                new Field("Temp", typeof(string), GlobalizationHelper.GetTemperaturInGradC(valve?.Temp)),
                                new Field("UserText", typeof(string), valve?.UserText),
                                new Field("Kurztext1", typeof(string), valve?.ShortText1),
                                new Field("Kurztext2", typeof(string), valve?.ShortText2),
                                new Field("Produkt", typeof(string), valve?.ShortText2 == null ? valve?.ShortText1 : valve?.ShortText1 + " " + valve?.ShortText2),
                                new Field("Artikelnummer", typeof(string), valve?.DatanormLink.ArtikelId),
                                new Field("QRCode", typeof(string), article != null ? ArticlesExtensions.TryGetRalmeriaArticlesUrl(valve.DatanormLink.HerstellerId, article.ArticleLink.ArticleNumber, baureihe) : null),
                                new Field("GebäudeNummerUndGeschossName", typeof(string), gebaeudeNummer + " - " + geschossName),
                                new Field("RaumNummerUndRaumName", typeof(string), raumNummer + " - " + raumName),
                                new Field("GebäudeNummer", typeof(string), gebaeudeNummer),
                                new Field("GeschossNummer", typeof(string), geschossNummer),
                                new Field("RaumNummer", typeof(string), raumNummer),
                                new Field("Oks", typeof(string), valve?.Oks)
                                );
        }

        /// <summary>
        /// Sorts by Oks, with missing ones first as empty strings, then by UserText; ToArray fixes
        /// that order before the records are built.
        /// </summary>
        private Table GetValveTable(IRaumRepository raumRepository, IEnumerable<Valve> baseValves)
        {
            var records = new List<Record>();
            if (baseValves != null)
            {
                foreach (var valve in baseValves.OrderBy(z => z.Oks ?? string.Empty).ThenBy(z => z.UserText)
                    .ToArray())
                {
                    var valveRecord = GetValveRecord(raumRepository, valve);
                    records.Add(valveRecord);
                }
            }
            return new Table("SimulationCoreFilteredBoilersValves", GetValveRecord(raumRepository), records);
        }

		#endregion Get methods
	}
}
