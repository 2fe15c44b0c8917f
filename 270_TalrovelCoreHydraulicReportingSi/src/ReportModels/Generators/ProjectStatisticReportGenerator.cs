/*
 * Wraps the simulation core's ProjektStatistik value as a single string field in a one-record
 * table named "ProjektStatistik".
 */
using System.Collections.Generic;
using Talrovel.Core.Simulation;
using Talrovel.Core.Simulation.Network;
using Talrovel.Printing.Contracts.UniversalReportModel;

namespace Talrovel.Core.Hydraulic.Reporting.Simulation.ReportModels.Generators
{
    public static class ProjectStatisticReportGenerator
    {
        public static Table GetProjektStatistikTable(SimulationCore simulationCore)
        {
            var records = new List<Record>
            {
                 new Record( new Field("ProjektStatistik", typeof(string), simulationCore.ProjektStatistik)),
            };

            // This table is built from only a name and its records, without a separate
            // column-template record.
            return new Table(
                "ProjektStatistik",
                records
                );
        }
    }
}
