/*
 * Backs a splash window whose XAML bindings resolve against the status bar service passed in,
 * because that service becomes the DataContext before the markup loads. StudioVersion is a
 * separate notifying property on the window itself, and pressing the left button anywhere on the
 * window starts a drag.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using Talrovel.Common.UiServices;

namespace Talrovel.Studio.UI.WPF.Views
{
    /// <summary>
    /// Interaktionslogik fuer SplashScreenWindow.xaml
    /// </summary>
    public partial class SplashScreenWindow : System.ComponentModel.INotifyPropertyChanged
    {
        private string _studioVersion;

        public SplashScreenWindow(IStatusBar statusBar)
        {
            // Set before InitializeComponent so bindings created while the XAML loads already find
            // the status bar.
            DataContext = statusBar;

            InitializeComponent();
        }


        public string StudioVersion
        {
            get { return _studioVersion; }
            set
            {
                if (value == _studioVersion)
                    return;

                _studioVersion = value;
                OnPropertyChanged();
            }
        }

        public IStatusBar StatusBar
        {
            // Reads back what the constructor stored, and returns null if DataContext is later
            // replaced by something that is not an IStatusBar.
            get { return DataContext as IStatusBar; }
        }

        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;


        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        #endregion

        private void SplashScreenWindow_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove only works while the left button is held down, which is why it is called
            // from this handler.
            DragMove();
        }
    }
}
