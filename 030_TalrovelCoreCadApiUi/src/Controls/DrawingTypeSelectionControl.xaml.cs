/*
 * Shows the choice between floor plan and schematic as two linked flags. One dependency property
 * stores the state, and the second flag is always its inverse. Each change raises PropertyChanged
 * for both flags, so bindings to either one stay current.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

namespace Talrovel.Core.CadApi.Ui.Controls
{
    public partial class DrawingTypeSelectionControl : UserControl, INotifyPropertyChanged
    {
        public static readonly DependencyProperty IstGrundrissSelectedProperty =
            DependencyProperty.Register(nameof(IstGrundrissSelected), typeof(bool), typeof(DrawingTypeSelectionControl), new PropertyMetadata(false, OnIstGrundrissSelectedChanged));

        public bool IstGrundrissSelected
        {
            get { return (bool)GetValue(IstGrundrissSelectedProperty); }
            set { SetValue(IstGrundrissSelectedProperty, value); }
        }

        /// <summary>
        /// Has no storage of its own: reading inverts IstGrundrissSelected and writing sets it to
        /// the opposite, so true here means false there.
        /// </summary>
        public bool IstSchemaSelected
        {
            get { return !IstGrundrissSelected; }
            set { IstGrundrissSelected = !value; }
        }

        public DrawingTypeSelectionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// WPF reports the change only for the stored property, so both names are raised here to
        /// refresh the IstSchemaSelected binding as well.
        /// </summary>
        private static void OnIstGrundrissSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (DrawingTypeSelectionControl)d;
            control.OnPropertyChanged(nameof(IstGrundrissSelected));
            control.OnPropertyChanged(nameof(IstSchemaSelected));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
