using System;
using System.ComponentModel;

namespace Talrovel.Common.Services
{
    /// <summary>
    /// Options edited in the options dialogs tell their views about changes.
    /// </summary>
    public partial class ServiceRuleOptions : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
