/*
 * One item of an analysis result: a name, a selection flag, the ids of the objects it covers and a
 * nullable color. Only Color raises PropertyChanged; Name, IsSelected and ObjectIds change without
 * notification.
 */
using Talrovel.Common.Services.Contracts.Annotations;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;

namespace Talrovel.Common.Services.Contracts.Analyse
{
    public class AnalyseErgebnisItem : INotifyPropertyChanged
    {
        public string Name { get; set; }
        public bool IsSelected { get; set; }

        private Color? _color;

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value is unchanged.
        /// A null value marks an item that BerechneFarbverlauf in AnalyseRegel still colors.
        /// </summary>
        public Color? Color
        {
            get => _color;
            set
            {
                _color = value;
                OnPropertyChanged(nameof(Color));
            }
        }

        public IEnumerable<string> ObjectIds { get; set; }

        #region PropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
