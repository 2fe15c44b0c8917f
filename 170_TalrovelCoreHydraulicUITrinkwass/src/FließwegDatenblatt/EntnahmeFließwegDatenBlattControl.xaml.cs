/*
 * Data sheet for a draw-off flow path, fed by a bindable design result and a pre-filtered
 * flow-path view-model collection that is set from outside. The result is a dependency property
 * without a change callback, while the collection is a plain property that reports changes through
 * INotifyPropertyChanged.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.FließwegDatenblatt
{
    /// <summary>
    /// Interaktionslogik für EntnahmeFließwegDatenBlattControl.xaml
    /// </summary>
    public partial class EntnahmeFließwegDatenBlattControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the collection assigned through the property setter; nothing here filters it, so
        /// the caller must pass it already filtered.
        /// </summary>
        private IFließwegViewModelCollection _fließwegViewModelCollection;

        /// <summary>
        /// Defaults to null and runs no code when changed.
        /// </summary>
        public static readonly DependencyProperty AuslegungsErgebnisProperty =
          DependencyProperty.Register(nameof(AuslegungsErgebnis), typeof(IAuslegungsErgebnis), typeof(EntnahmeFließwegDatenBlattControl), new PropertyMetadata(null));

        public EntnahmeFließwegDatenBlattControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Auslegungsergebnis als Datengrundlage für den Fließweg
        /// </summary>
        public IAuslegungsErgebnis AuslegungsErgebnis
        {
            get { return (IAuslegungsErgebnis) GetValue(AuslegungsErgebnisProperty); }
            set { SetValue(AuslegungsErgebnisProperty, value); }
        }

        /// <summary>
        /// Gefilterte FließwegViewModel-Collection um nachträgliches Filtern zu vermeiden
        /// </summary>
        public IFließwegViewModelCollection FließwegViewModelCollection
        {
            get { return _fließwegViewModelCollection; }
            // Raises PropertyChanged on every assignment, even when the same collection is set
            // again, so bindings always reread it.
            set
            {
                _fließwegViewModelCollection = value;
                OnPropertyChanged(nameof(FließwegViewModelCollection));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public delegate void ShowApparatEvent(object sender, string e);

        private void UIElement_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }
    }
}
