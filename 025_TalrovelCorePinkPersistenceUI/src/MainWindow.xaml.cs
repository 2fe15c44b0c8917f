/*
 * The window sets a view model as its data context. That view model exposes a command that shows
 * an open-file dialog limited to .pinkmap files. If the user confirms, it loads the chosen file
 * into Map, which raises PropertyChanged so that bindings refresh.
 */
using Talrovel.Core.PinkPersistence.Schema;
using Talrovel.Ui.Wpf.Commands;

using Microsoft.Win32;

using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;

namespace Talrovel.Core.PinkPersistence.UI
{
    /// <summary>
    /// Interaktionslogik für "MainWindow.xaml"
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            this.InitializeComponent();
            // Bindings in the window's markup resolve against this view model instance.
            this.DataContext = new MainWindowViewModel();
        }
    }

    public class MainWindowViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public MainWindowViewModel()
        {
            this.OpenFileCommand = new DelegateCommand(this.OpenFile);
        }

        public PinkMap Map
        {
            get => this._map;
            set
            {
                // Assigning the same instance again raises no change notification.
                if (this._map != value)
                {
                    this._map = value;
                    // CallerMemberName supplies "Map" as the property name here.
                    this.OnPropertyChanged();
                }
            }
        }
        private PinkMap _map;

        public ICommand OpenFileCommand { get; }


        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void OpenFile()
        {
            OpenFileDialog dialog = new OpenFileDialog()
            {
                Title = "PinkMap öffnen...",
                Filter = "PinkMap (*.pinkmap)|*.pinkmap"
            };
            // ShowDialog returns a nullable bool, so a cancelled or closed dialog leaves Map
            // unchanged.
            if (dialog.ShowDialog() == true)
            {
                // Any exception thrown by ReadFromFile is not caught here and leaves the command.
                this.Map = PinkMap.ReadFromFile(dialog.FileName);
            }

        }
    }
}
