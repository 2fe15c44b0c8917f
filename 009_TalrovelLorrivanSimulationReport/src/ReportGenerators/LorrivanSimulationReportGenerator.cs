/*
 * Builds the universal report model for water-exchange simulation results. Input containers become
 * extended results and are checked first. Each result with flushing results becomes one record of
 * a single table, holding dashboard, sequence overview, sequence detail and all-sections tables,
 * plus name fields and a chart image. The shared options object gets a fresh list of selectable
 * root objects, all marked for printing, and four default print sections checked. The table's
 * record filter is this generator's own method, which reads the model stored by the last
 * CreateReportDataModel call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Reporting.ReportOptions;
using Talrovel.Lorrivan.Simulation.Reporting.Sonstiges;
using Talrovel.Lorrivan.Simulation.Ui.Model;
using Talrovel.Lorrivan.Simulation.Ui.Model.Extensions;
using Talrovel.Lorrivan.Simulation.Ui.Views;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Ui.Wpf.Extensions;
using Field = Talrovel.Printing.Contracts.UniversalReportModel.Field;
using Record = Talrovel.Printing.Contracts.UniversalReportModel.Record;
using Table = Talrovel.Printing.Contracts.UniversalReportModel.Table;

namespace Talrovel.Lorrivan.Simulation.Reporting.ReportGenerators
{
	public class LorrivanSimulationReportGenerator
	{
		/// <summary>
		/// Passed on to each SequenzDetailsTableGenerator so detail tables can look up article
		/// images and URLs.
		/// </summary>
		private TryGetArticleImageDelegate _tryGetArticleImage;
		private TryGetArticleUrlDelegate _tryGetArticleUrl;
		/// <summary>
		/// Last model built by CreateReportDataModel; null until then, and the record filter treats
		/// null as print everything.
		/// </summary>
		private LorrivanSimulationReportDataModel _waterExchangeSimulationReportDataModel;
		/// <summary>
		/// Overwritten for every record in the table loop, so it ends up holding the chart of the
		/// last result with flushing results.
		/// </summary>
		private LazyChartImage _lazyChartImage;

		public LorrivanSimulationReportGenerator(TryGetArticleImageDelegate tryGetArticleImage, TryGetArticleUrlDelegate tryGetArticleUrl)
		{
			this._tryGetArticleImage = tryGetArticleImage;
			this._tryGetArticleUrl = tryGetArticleUrl;

			// Options start from defaults; this same instance is later filled with root objects
			// and handed to every model this generator builds.
			this.LorrivanSimulationReportOptions = LorrivanSimulationReportOptions.CreateDefault();
		}

		/// <summary>
		/// Checks the dashboard, sequence overview, sequence details and last-sequence list
		/// sections under the fourth top-level variable. Each Id must occur exactly once there:
		/// SingleOrDefault throws on a duplicate, and a missing Id yields null, so setting
		/// IsChecked throws.
		/// </summary>
		private void SetReportOptions(LorrivanSimulationReportOptions defaultLorrivanReportOptions)
		{
			// Setzen der Default-Print-Variable-Flags
			defaultLorrivanReportOptions.Variables[3].ChildVariables.SingleOrDefault(v => v.Id == "Dashboard").IsChecked = true;
			defaultLorrivanReportOptions.Variables[3].ChildVariables.SingleOrDefault(v => v.Id == "Sequenzübersicht").IsChecked = true;
			defaultLorrivanReportOptions.Variables[3].ChildVariables.SingleOrDefault(v => v.Id == "Sequenzdetails").IsChecked = true;
			defaultLorrivanReportOptions.Variables[3].ChildVariables.SingleOrDefault(v => v.Id == "TsListeZurLetztenSequenz").IsChecked = true;
		}

		public LorrivanSimulationReportDataModel CreateReportDataModel(LorrivanSimulationReportData[] containers, Map map)
		{
			// Each container's raw result is extended with its own strategy, map, network and
			// name; the map argument is only used later for the tables.
			var extendedSimulationResults = containers.Select(c =>
				c.SimulationResult.CreateExtendedSimulationResult(c.Strategy, c.Map, c.Network, c.Name)).ToArray();

			// Returning here after the check has shown its message keeps the overload from showing
			// it a second time.
			if (!extendedSimulationResults.CheckForValidReportDatas())
				return null;

			return CreateReportDataModel(extendedSimulationResults, map);
		}

		public LorrivanSimulationReportDataModel CreateReportDataModel(ExtendedSimulationResult[] extendedSimulationResults, Map map)
		{
			if(!extendedSimulationResults.CheckForValidReportDatas())
				return null;

			var fields = new List<Field>();
			var isCalculationResultValidFlag = new Field("IsCalculationResultValid", typeof(bool), true); // Damit beim Reporting bekannt ist, dass ein Ergebnis vom Spiegelstrategien Simulator vorliegt
			fields.Add(isCalculationResultValidFlag);

			var lorrivanSimulationResults = extendedSimulationResults;
			// The filter is passed as a method group bound to this instance, so it reads
			// _waterExchangeSimulationReportDataModel when records are filtered, not now, while it
			// still holds the previous model or null.
			var strategyNetworkResultTable = GetStrategyNetworkResultTable(lorrivanSimulationResults, map, ExtendedSimulationResultRecordFilter);

			// Replaces the root objects on every call and passes no change handler, so nothing is
			// subscribed to Print changes.
			LorrivanSimulationReportOptions.SimulationRootObjects = GetSimulationRootObjects(lorrivanSimulationResults, null);
			SetReportOptions(LorrivanSimulationReportOptions);

			// Create and return generic Model
			_waterExchangeSimulationReportDataModel = new LorrivanSimulationReportDataModel(fields, new[] { strategyNetworkResultTable }, "WaterExchangeSimulationReport",
				LorrivanSimulationReportOptions, extendedSimulationResults, map) 
			{ Optionen = LorrivanSimulationReportOptions };

			return _waterExchangeSimulationReportDataModel;
		}

		/// <summary>
		/// Keeps a record when no model exists yet, when the root list is empty, or when some
		/// filtered object marked Print has the record's StrategieUndStartbauteilName as its name;
		/// a null root list drops every record. For example, filtered objects A (Print true) and B
		/// (Print false) keep record A and drop record B. Single throws if the record lacks that
		/// field or has it twice.
		/// </summary>
		public bool ExtendedSimulationResultRecordFilter(Record record)
		{
			// Report wird von aussen geöffnet => Kein _waterExchangeSimulationReportDataModel => Alles drucken
			if (_waterExchangeSimulationReportDataModel == null)
				return true;

			var firstField = record.Fields.Single(f => f.Name == "StrategieUndStartbauteilName");
			var recordName = firstField.Value.ToString();
			
			return _waterExchangeSimulationReportDataModel.Optionen.SimulationRootObjects != null &&
				(!_waterExchangeSimulationReportDataModel.Optionen.SimulationRootObjects.Any() || // War in der Ui das Flag auf false, so wird kein Root angezeigt, also auch hier nichts
				_waterExchangeSimulationReportDataModel.FilteredSimulationObjects.Any(f => f.Print && f.SimulationObject?.Name == recordName));
		}

		/// <summary>
		/// Returns one selectable object per result, in input order, each with Print true and, if a
		/// handler is given, subscribed to its PropertyChanged.
		/// </summary>
		public static List<SelectableLorrivanSimulationObject> GetSimulationRootObjects(ExtendedSimulationResult[] extendedSimulationResults, PropertyChangedEventHandler propertyChangedEventHandler)
		{ 
			var selectableLorrivanSimulationObjects = new List<SelectableLorrivanSimulationObject>();

			foreach(var extendedSimulationResult in extendedSimulationResults)
			{ 
				var simulationObject = CreateWaterExchangeSimulationObject(extendedSimulationResult, propertyChangedEventHandler);
				selectableLorrivanSimulationObjects.Add(simulationObject);
			}

			return selectableLorrivanSimulationObjects;
		}

		private LorrivanSimulationReportOptions LorrivanSimulationReportOptions { get; }

		private Table GetStrategyNetworkResultTable(ExtendedSimulationResult[] extendedSimulationResults, Map map, Func<Record, bool> extendedSimulationResultRecordFilter)
		{
			var records = new List<Record>();

			// Tables built from null inputs form the empty dashboard and sequence overview of the
			// record passed to the table for the no-results case.
			var dashboardTableLeer = DashboardTableGenerator.GetDashboardTable(null);
			var sequenzÜbersichtTableLeer = SequenzÜbersichtTableGenerator.GetSequenzÜbersichtTable(null, null);

			var recordNoResults = new Record(new[] { dashboardTableLeer, sequenzÜbersichtTableLeer }, null);

			foreach (var extendedSimulationResult in extendedSimulationResults)
			{
				// Nur wenn SimulationsResults für das Startbauteil SimulationsResults enthalten, ist der Record von Interesse.
				if(extendedSimulationResult.SimulationResult.FlushingResults.Any())
				{
					var simulationobjektHatFlushingResults = extendedSimulationResult.SimulationResult.FlushingResults;
					var simulationEnthalteteFlushings = false;
					if(simulationobjektHatFlushingResults.Any()) simulationEnthalteteFlushings = true;

					var simulationobjektHatFlushingResultsFlag = new Field("SimulationsobjektHatFlushingResults", typeof(bool), simulationEnthalteteFlushings);
					var strategyName = new Field("Strategiename", typeof(string), extendedSimulationResult.Strategy.Name);
					var strategyAndStartElementName = new Field("StrategieUndStartbauteilName", typeof(string), extendedSimulationResult.Name); // Der Name wird in der UI in der Spalte/Zeile Startbauteil Name angezeigt

					// The closure captures this iteration's result, so each chart renders its own
					// strategy result; the lambda is handed to LazyChartImage instead of rendering
					// here.
					var lazyChartImage = new LazyChartImage(() =>
					{
						return (Bitmap)GenerateDashboardImage(extendedSimulationResult.StrategyResult);
					});
					_lazyChartImage = lazyChartImage;
					var pieChartImage = new Field("PieChartImage", typeof(IronSoftware.Drawing.AnyBitmap), lazyChartImage.Bitmap);

					Table dashboardTable = null;

					if(extendedSimulationResult.SimulationResult.FlushingResults.Any())
					{
						dashboardTable = DashboardTableGenerator.GetDashboardTable(extendedSimulationResult.StrategyResult);
					}
					else
					{
						dashboardTable = DashboardTableGenerator.GetDashboardTable(null);
					}

					var sequenzÜbersichtTable = SequenzÜbersichtTableGenerator.GetSequenzÜbersichtTable(extendedSimulationResult, map);
					var tableGeneratorSequenzDetails = new SequenzDetailsTableGenerator(_tryGetArticleImage, _tryGetArticleUrl);
					var sequenzDetailsTable = tableGeneratorSequenzDetails.GetSequenzDetailsTable(extendedSimulationResult, map);

					Table allAnlagenteileTable = null;

					var allSectionsPerStep = new AllSectionsPerSimulationObjectTableGenerator();

					if (extendedSimulationResult.SimulationResult.FlushingResults.Any())
					{
						allAnlagenteileTable = allSectionsPerStep.GetAllSectionsPerSimulationObjectTable(map, extendedSimulationResult);
						// Only these records carry the pie chart field, as the fourth field after
						// the two names and the flag.
						var record = new Record(new[] { dashboardTable, sequenzÜbersichtTable, sequenzDetailsTable, allAnlagenteileTable }, new[] { strategyName, strategyAndStartElementName, simulationobjektHatFlushingResultsFlag, pieChartImage });
						records.Add(record);
					}
					else
					{
						allAnlagenteileTable = allSectionsPerStep.GetAllSectionsPerSimulationObjectTable(map, null);
						var record = new Record(new[] { dashboardTable, sequenzÜbersichtTable, sequenzDetailsTable, allAnlagenteileTable }, new[] { strategyName, strategyAndStartElementName, simulationobjektHatFlushingResultsFlag });
						records.Add(record);
					}
				}
			}

			return new Table("StrategyNetworkResultTable", recordNoResults, records) { RecordFilter = extendedSimulationResultRecordFilter };
		}


		/// <summary>
		/// Builds a dashboard control for the strategy result on a white background and renders it
		/// through CreateRenderedBitmap with the fixed arguments 800, 350, 96, 96, converting the
		/// result to AnyBitmap.
		/// </summary>
		private static IronSoftware.Drawing.AnyBitmap GenerateDashboardImage(IStrategyResult strategyResult)
		{
			return (IronSoftware.Drawing.AnyBitmap)UserControlExtensions.CreateRenderedBitmap(
				new SimulationDashboardControl { Background = new SolidColorBrush(Colors.White), StrategyResult = strategyResult }, 800, 350, 96, 96);
		}
		
		/// <summary>
		/// Print starts true, so every result is printed until deselected; the handler is attached
		/// after the initializer, so setting Print there raises nothing to it.
		/// </summary>
		private static SelectableLorrivanSimulationObject CreateWaterExchangeSimulationObject(ExtendedSimulationResult extendedSimulationResult, PropertyChangedEventHandler propertyChangedEventHandler = null)
		{
			var simulationObject = new SelectableLorrivanSimulationObject
			{
				SimulationObject = new SimulationObject(extendedSimulationResult),
				Print = true
			};

			if (propertyChangedEventHandler != null) simulationObject.PropertyChanged += propertyChangedEventHandler;

			return simulationObject;
		}
	}
}
