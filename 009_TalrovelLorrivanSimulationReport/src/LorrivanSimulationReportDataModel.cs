/*
 * Narrows the base report model's options to the simulation options type. On each read, it derives
 * from those options the simulation objects chosen for printing.
 */
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Lorrivan.Simulation.Reporting.ReportGenerators;
using Talrovel.Lorrivan.Simulation.Reporting.ReportOptions;
using Talrovel.Lorrivan.Simulation.Ui.Model;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Printing.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Talrovel.Lorrivan.Simulation.Reporting
{
    /// <summary>
    /// Report data model for the water withdrawal simulation; Optionen is narrowed to
    /// LorrivanSimulationReportOptions.
    /// </summary>
    public class LorrivanSimulationReportDataModel : ReportDataModel
    {
        private readonly ExtendedSimulationResult[] _extendedSimulationResults;
        private readonly Map _map;        

        /// <summary>
        /// The getter casts base.Optionen, so it throws InvalidCastException if the base holds
        /// options of another type; the setter writes straight through to the base.
        /// </summary>
        public new LorrivanSimulationReportOptions Optionen { get => (LorrivanSimulationReportOptions)base.Optionen; set => base.Optionen = value; }

        /// <summary>
        /// Recomputed on every access, yielding a new array each time rather than a cached list.
        /// </summary>
        public IEnumerable<SelectableLorrivanSimulationObject> FilteredSimulationObjects => GetFilteredSimulationObjects();

        public LorrivanSimulationReportDataModel(IEnumerable<Field> variables,
                                            IEnumerable<Table> tables,
                                            string layoutId,
                                            LorrivanSimulationReportOptions options,
                                            ExtendedSimulationResult[] extendedSimulationResults,
                                            Map map) : base(variables, tables, layoutId, options, "Simulation Wasserentnahme")
        {
            _extendedSimulationResults = extendedSimulationResults;
            _map = map;
            // Stores the options again, through the narrowing setter, after the base constructor
            // has already received them.
            Optionen = options;
        }
        
        private IEnumerable<SelectableLorrivanSimulationObject> GetFilteredSimulationObjects()
        {
            // Null options or a null root-object list give an empty array; otherwise only objects
            // with Print set and a non-null SimulationObject are kept, in list order.
            return Optionen?.SimulationRootObjects?
                           .Where(so => so.Print && so.SimulationObject != null)
                           .Select(so => so)
                           .ToArray() ?? Array.Empty<SelectableLorrivanSimulationObject>();
        }
    }
}
