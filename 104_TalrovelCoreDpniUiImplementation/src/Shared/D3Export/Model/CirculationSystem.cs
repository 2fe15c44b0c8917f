/*
 * Export data for circulation valves, grouped under a system Id, each carrying its temperature,
 * adjustment and flow rate as Values.
 */
using System.Collections.Generic;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared.D3Export.Model
{
    /// <summary>The circulation valves of one boiler of the circulation simulation.</summary>
    public class CirculationSystem
    {
        public string Id { get; set; }

        public List<CirculationValve> CirculationValves { get; set; } = new List<CirculationValve>();
    }

    public class CirculationValve
    {
        /// <summary>
        /// Matched against Component.Id by the CSV exporter, which writes only the first valve per
        /// component.
        /// </summary>
        public string ComponentId { get; set; }

        public Value Temperature { get; set; }

        public Value Adjustment { get; set; }

        public Value FlowRate { get; set; }
    }
}
