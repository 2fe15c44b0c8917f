/*
 * Base editor view model for a report's options object. Model holds the object being edited and
 * raises PropertyChanged when it is replaced. Derived classes call FireReportSettingsChanged after
 * a change that should rebuild the preview, and PrintPreviewViewModel listens to
 * ReportSettingsChanged for this. Model is virtual so a derived editor can react to a new options
 * object.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.Printing.UI.ViewModels
{
    /// <summary>
    /// Bearbeitet die Optionen (<see cref="Model"/>) eines Reports und meldet Änderungen, nach denen
    /// die Vorschau neu erstellt wird.
    /// </summary>
    public class ReportOptionenEditorViewModel : INotifyPropertyChanged
    {
        private object _model;

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler ReportSettingsChanged;

        public virtual object Model
        {
            get => _model;
            set
            {
                _model = value;
                OnPropertyChanged();
            }
        }

        protected void FireReportSettingsChanged()
        {
            ReportSettingsChanged?.Invoke(this, EventArgs.Empty);
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
