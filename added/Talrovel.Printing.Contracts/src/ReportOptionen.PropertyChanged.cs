using System.ComponentModel;

namespace Talrovel.Printing.Contracts
{
    /// <summary>
    /// Report options tell their editor when a setting changes (the wastewater report's options
    /// raise it for their own settings).
    /// </summary>
    public partial class ReportOptionen : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
