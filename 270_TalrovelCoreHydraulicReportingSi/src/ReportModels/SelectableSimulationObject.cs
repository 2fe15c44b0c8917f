using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Core.Simulation.Symbols;

namespace Talrovel.Core.Hydraulic.Reporting.Simulation.ReportModels
{
    /// <summary>
    /// A boiler or flushing system of the simulation as the report options list it: the report prints it while Print is set.
    /// </summary>
    public class SelectableSimulationObject : INotifyPropertyChanged
    {
        private bool _print;

        public event PropertyChangedEventHandler? PropertyChanged;

        public SimulationObject? SimulationObject { get; set; }

        public bool Print
        {
            get => _print;
            set
            {
                if (_print == value) return;
                _print = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Print)));
            }
        }
    }
}
