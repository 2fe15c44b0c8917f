using System.ComponentModel;

namespace Talrovel.Printing.Contracts
{
    /// <summary>
    /// Datenquelle eines Reports: hält die Report-Optionen, sagt, ob gedruckt wird, und lädt ihre
    /// Daten mit <see cref="Refresh"/> neu.
    /// </summary>
    public abstract class ReportModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public ReportOptionen Optionen { get; set; }

        public virtual bool Print => true;

        public abstract void Refresh();

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
