using System.Collections.Generic;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared.D3Export.Model
{
    /// <summary>
    /// The 3D export of one trade's calculation result: the project, the rooms (OKS numbers), the
    /// components and the settings of circulation valves, control valves and pumps, which refer to
    /// their component by its Id.
    /// </summary>
    public class D3Model
    {
        public ProjectData ProjectData { get; set; }

        public List<OksNumber> OksNumbers { get; set; } = new List<OksNumber>();

        public List<Component> Components { get; set; } = new List<Component>();

        public List<CirculationSystem> CirculationSystems { get; set; } = new List<CirculationSystem>();

        public List<ControlValve> ControlValves { get; set; } = new List<ControlValve>();

        public List<Pump> Pumps { get; set; } = new List<Pump>();
    }
}
