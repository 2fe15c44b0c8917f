/*
 * Builds the report model for a simulated circulation network. CreateReportDataModel sets up
 * lookups for articles, pump curve images and manufacturer logos. It hands them to the table
 * generators for boilers, test protocols, circulation pumps, flushing systems and project
 * statistics. It then wraps those tables and default options in a SimulationReportModel and keeps
 * it in _reportModel. The three record filters read their filtered sets from that kept model when
 * they are called, so any filter called before a model has been assigned passes every record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Installation;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Reporting.Simulation.ReportOptions;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Simulation;
using Talrovel.Core.Simulation.DiagrammCreators;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Material.Articles;
using Talrovel.Material.Articles.Contract;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Core.Hydraulic.Reporting.Simulation.ReportModels.Generators
{
    /// <summary>
    /// Builds the report model of a simulated circulation network and its flushing systems: the boilers with their
    /// flow paths, the test protocols, the circulation pumps, the flushing systems and the project statistics.
    /// </summary>
    public class SimulationReportGenerator
    {
        private readonly ProgressManager _progressManager;
        private readonly SimulationCore _simulationCore;
        private readonly Derivat _derivat;
        /// <summary>
        /// Null until CreateReportDataModel assigns it; each later call replaces it, and the
        /// filters always read the latest one.
        /// </summary>
        private SimulationReportModel? _reportModel;

        public SimulationReportGenerator(ProgressManager progressManager, SimulationCore simulationCore, Derivat derivat)
        {
            _progressManager = progressManager;
            _simulationCore = simulationCore;
            _derivat = derivat;
        }

        public SimulationReportModel CreateReportDataModel(IMaterialRepository materialRepository, IManufacturerRepository manufacturerRepository,
            string tempDirectory, Func<ProjektDeckblatt> getProjectData, string documentName, IRaumRepository raumRepository)
        {
            // The Datanorm link is converted to an article link before the repository lookup.
            Func<DatanormLink, IArticle> getArticle = link => materialRepository.TryGetArticle(link.ToArticleLink());
            // Every pump curve is rendered at 450 by 300; when the pump argument is null, the
            // creator receives null.
            Func<SimulationPump, Bitmap> getPumpCharacteristicLineImage = pump => new DcsPumpPictureCreator(pump?.Pump).CreateBitmap(new Size(450, 300), true);
            Func<string, Bitmap> getHerstellerLogo = herstellerId =>
            {
                // The null-conditional chain gives null when the manufacturer is not found or has
                // no logo.
                var logo = manufacturerRepository.TryGetManufacturer(herstellerId)?.TryGetLogo(manufacturerRepository);
                // In that case the lambda returns null to the table generators despite the
                // non-nullable Bitmap type.
                return logo != null ? ImageHelper.GetBitmapFromBitmapImage(logo) : null!;
            };

            // Taken as arrays once so the boiler table, the protocol table and the pump list all
            // work from the same boilers.
            var boilers = _simulationCore.Boilers.ToArray();
            var flushingSystems = _simulationCore.FlushingSystems.ToArray();
            var circulationReportGenerator = new CirculationReportGenerator(getArticle, getPumpCharacteristicLineImage, getHerstellerLogo, materialRepository, _derivat);

            // The tables are handed to the model in this order.
            var tables = new[]
            {
                circulationReportGenerator.GetBoilerTable(_progressManager, raumRepository, boilers, BoilerRecordFilter, FlowpathRecordFilter),
                circulationReportGenerator.GetPrüfprotokollTable(raumRepository, getProjectData(), getArticle, getPumpCharacteristicLineImage,
                    getHerstellerLogo, documentName, boilers),
                new CirculationPumpReportGenerator(_derivat).GetZirkulationsPumpenTable(boilers.SelectMany(b => b.Pumps).ToArray(),
                    materialRepository, raumRepository, getPumpCharacteristicLineImage, getHerstellerLogo),
                FlushingSystemReportGenerator.GetFlushingSystemTable(_progressManager, raumRepository, flushingSystems, FlushingSystemRecordFilter),
                FlushingSystemReportGenerator.GetWasserwechselÜbersichtTable(raumRepository, flushingSystems, FlushingSystemRecordFilter),
                FlushingSystemReportGenerator.GetWasserwechselFließwegdetailsTable(flushingSystems, raumRepository),
                ProjectStatisticReportGenerator.GetProjektStatistikTable(_simulationCore)
            };

            var options = SimulationReportOptions.CreateDefault();
            // No handler is passed here, so these root objects raise PropertyChanged to no
            // listener set up by this code.
            options.SimulationRootObjects = CreateSimulationRootObjects(_simulationCore, null);

            _reportModel = new SimulationReportModel(_progressManager, options, _simulationCore, materialRepository, manufacturerRepository,
                tempDirectory, new Field[0], tables, "SimulationReport");
            // Set after construction because the model is built from these options and the options
            // then point back to it.
            options.ReportModel = _reportModel;
            return _reportModel;
        }

        /// <summary>
        /// The boilers and flushing systems of the simulation, each printed until the user deselects it.
        /// </summary>
        public static List<SelectableSimulationObject> CreateSimulationRootObjects(SimulationCore simulationCore, PropertyChangedEventHandler? propertyChangedEventHandler)
        {
            // Cast to SimulationObject so boilers and flushing systems form one list, with boilers
            // first and every entry starting with Print set.
            var rootObjects = simulationCore.Boilers.Cast<SimulationObject>().Concat(simulationCore.FlushingSystems)
                .Select(o => new SelectableSimulationObject { SimulationObject = o, Print = true }).ToList();

            // The same handler is attached to each entry, so it hears a Print change on any of
            // them.
            if (propertyChangedEventHandler != null)
                rootObjects.ForEach(o => o.PropertyChanged += propertyChangedEventHandler);

            return rootObjects;
        }

        /// <summary>
        /// A boiler record prints while its boiler is among the options' filtered boilers; without a model everything prints.
        /// </summary>
        public bool BoilerRecordFilter(Record record)
        {
            var boilers = _reportModel?.Optionen.FilteredBoilers;
            // Matches the boiler Id against the record's "Id" text; an empty filtered list passes
            // no record.
            return boilers == null || boilers.Any(b => b.Id == GetValue(record, "Id"));
        }

        /// <summary>
        /// A flow path record prints while its id is among the options' filtered flow paths.
        /// </summary>
        public bool FlowpathRecordFilter(Record record)
        {
            var flowpaths = _reportModel?.Optionen.FilteredFlowpaths;
            // The record's Id text must appear in the filtered flow path ids.
            return flowpaths == null || flowpaths.Contains(GetValue(record, "Id"));
        }

        /// <summary>
        /// A flushing system record (named by its id, in the overview by its name) prints while its system is among the
        /// options' filtered flushing systems.
        /// </summary>
        public bool FlushingSystemRecordFilter(Record record)
        {
            var flushingSystems = _reportModel?.Optionen.FilteredFlushingSystems;
            // The id is tried first and the name only when no Id value is found; for example, a
            // record with only Name "S1" is matched against flushing system ids as "S1".
            var id = GetValue(record, "Id") ?? GetValue(record, "Name");
            return flushingSystems == null || flushingSystems.Any(f => f.Id == id);
        }

        private static string? GetValue(Record record, string fieldName)
        {
            // Returns null when the field is missing or its value is null; if names repeat, only
            // the first field counts.
            return record.Fields.FirstOrDefault(f => f.Name == fieldName)?.Value?.ToString();
        }
    }
}
