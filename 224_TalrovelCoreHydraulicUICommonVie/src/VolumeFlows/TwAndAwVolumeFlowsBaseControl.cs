/*
 * Base user control with a virtual, get-only NutzungsartenViewModel, which is null unless a
 * subclass overrides it. OnPropertyChanged raises PropertyChanged and uses the caller's member
 * name when no name is passed.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.VolumeFlows;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.VolumeFlows
{
    public class TwAndAwVolumeFlowsBaseControl : UserControl, INotifyPropertyChanged
    {
        public virtual INutzungsartenAnteileViewModel NutzungsartenViewModel { get; }

        #region Event

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
