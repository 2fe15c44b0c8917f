/*
 * Hosts the room-book tab, whose XAML places a buildings control and the storeys control side by
 * side and feeds the selected buildings into the storeys control. Changing Raumbuch or
 * AnforderungsRepository rebuilds the tab's view model from the repository and makes it the
 * DataContext. Both must be set for a view model to exist. The XAML binds RaumbuchEdited into the
 * storeys control, which is how storey edits reach the host.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Raumbuch.Modell;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;
using Talrovel.Raumbuch.UI.ViewModels.RaumbuchTab;

namespace Talrovel.Raumbuch.UI.Views.RaumbuchTab
{
	/// <summary>
	/// Interaction logic for RaumbuchTabCtrl.xaml
	/// </summary>
	public partial class RaumbuchTabCtrl: INotifyPropertyChanged
    {
        /// <summary>
        /// Both this property and AnforderungsRepository call CreateViewModel, so the order the
        /// host sets them in does not matter. The view model appears once the second one is set.
        /// </summary>
        public static readonly DependencyProperty RaumbuchProperty = DependencyProperty.Register("Raumbuch", typeof(Modell.GebäudeStruktur.Raumbuch), 
            typeof(RaumbuchTabCtrl), new PropertyMetadata(default(Modell.GebäudeStruktur.Raumbuch), OnRaumbuchPropertyChanged));

        private static void OnRaumbuchPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RaumbuchTabCtrl sender = (RaumbuchTabCtrl)d;
            sender.CreateViewModel();
        }

        public Modell.GebäudeStruktur.Raumbuch Raumbuch
        {
            get { return (Modell.GebäudeStruktur.Raumbuch)GetValue(RaumbuchProperty); }
            set { SetValue(RaumbuchProperty, value); }
        }
        
        public static readonly DependencyProperty AnforderungsRepositoryProperty = DependencyProperty.Register("AnforderungsRepository", typeof(RaumanforderungsRepository), 
            typeof(RaumbuchTabCtrl), new PropertyMetadata(default(RaumanforderungsRepository), OnAnforderungsRepositoryPropertyChanged));

        private static void OnAnforderungsRepositoryPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RaumbuchTabCtrl sender = (RaumbuchTabCtrl)d;
            sender.CreateViewModel();
        }

        public RaumanforderungsRepository AnforderungsRepository
        {
            get { return (RaumanforderungsRepository)GetValue(AnforderungsRepositoryProperty); }
            set { SetValue(AnforderungsRepositoryProperty, value); }
        }

        /// <summary>
        /// The XAML binds this into GeschosseCtrl.RaumbuchEdited, so the handler set here receives
        /// storey edits.
        /// </summary>
        public static readonly DependencyProperty RaumbuchEditedProperty = DependencyProperty.Register("RaumbuchEdited", typeof(RaumbuchEditedHandler), 
            typeof(RaumbuchTabCtrl), new PropertyMetadata(default(RaumbuchEditedHandler)));

        public RaumbuchEditedHandler RaumbuchEdited
        {
            get { return (RaumbuchEditedHandler)GetValue(RaumbuchEditedProperty); }
            set { SetValue(RaumbuchEditedProperty, value); }
        }
        
        private RaumbuchTabCtrlViewModel _viewModel;
        public RaumbuchTabCtrlViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                // Notifies even when the same instance is assigned again.
                _viewModel = value;
                OnPropertyChanged();
            }
        }

        public RaumbuchTabCtrl()
        {
            InitializeComponent();
        }
        
        
        /// <summary>
        /// Turns a rooms-edited notification into a call of the host's handler with
        /// default-constructed args. The rooms themselves are not passed on.
        /// </summary>
        private void ViewModelOnRoomsEdited(object sender, IEnumerable<Raum> rooms)
        {
            RaumbuchEdited?.Invoke(sender, new RaumbuchEditedArgs());
        }

        private void CreateViewModel()
        {
            // When either input is missing, the view model and DataContext are cleared and the
            // method returns.
            if (Raumbuch == null || AnforderungsRepository == null)
            {
                ViewModel = null;
                ClearValue(DataContextProperty);
                return;
            }

            // Only the repository goes into the view model. Raumbuch reaches the child controls
            // through XAML bindings instead.
            ViewModel = new(AnforderungsRepository);
            
            DataContext = ViewModel;
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns false without notifying when the default comparer finds the values equal.
        /// Otherwise it stores the value and notifies under the caller's name.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
	}
}
