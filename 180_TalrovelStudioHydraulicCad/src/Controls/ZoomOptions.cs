/*
 * Holds the one shared zoom-mode choice, which starts at ZoomMode.E, created on first access to
 * Singleton. Each change is copied into the static CadDocumentExtensions.CurrentZoomMode before
 * bindings are notified.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Core.CadCtrl;
using Talrovel.Studio.CadApi.DocumentHandling;

namespace Talrovel.Studio.Hydraulic.Cad.Controls
{
    public class ZoomOptions : INotifyPropertyChanged
    {
        #region Fields

        private static ZoomOptions _singleton;
        
        private ZoomMode _selectedZoomMode = ZoomMode.E;
        #endregion

        #region Singleton

        public static ZoomOptions Singleton
        {
            get { return _singleton ?? (_singleton = new ZoomOptions()); }
        }
        #endregion

        #region Properties

        public ZoomMode SelectedZoomMode
        {
            get => _selectedZoomMode;
            set
            {
                // Assigning the current value returns early, so CurrentZoomMode is written and
                // PropertyChanged raised only on a real change.
                if (_selectedZoomMode == value)
                {
                    return;
                }

                _selectedZoomMode = value;
                CadDocumentExtensions.CurrentZoomMode = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
