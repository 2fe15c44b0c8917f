using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Lorrivan.Simulation.Reporting.Sonstiges;

namespace Talrovel.Lorrivan.Simulation.Reporting.ReportGenerators
{
    /// <summary>
    /// A simulation result as the report options list it: the report prints it while Print is set.
    /// </summary>
    public class SelectableLorrivanSimulationObject : INotifyPropertyChanged
    {
        private bool _print;

        public event PropertyChangedEventHandler PropertyChanged;

        public SimulationObject SimulationObject { get; set; }

        public bool Print
        {
            get => _print;
            set
            {
                if (_print == value) return;
                _print = value;
                OnPropertyChanged();
            }
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
