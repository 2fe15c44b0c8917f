/*
 * Container view whose ZoomOptions property exposes the shared ZoomOptions singleton, so every
 * instance binds to the same zoom-mode setting.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Studio.Hydraulic.Cad.Controls
{
    /// <summary>
    /// Interaction logic for ZoomOptionsContainerControl.xaml
    /// </summary>
    public partial class ZoomOptionsContainerControl : INotifyPropertyChanged
    {
        public ZoomOptionsContainerControl()
        {
            InitializeComponent();
            ZoomOptions = ZoomOptions.Singleton;
            // ZoomOptions is get-only and set once here; the notification tells any binding
            // already attached to read it again.
            OnPropertyChanged(nameof(ZoomOptions));
        }


        public ZoomOptions ZoomOptions
        {
            get;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
