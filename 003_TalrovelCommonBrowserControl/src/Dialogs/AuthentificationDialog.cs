/*
 * Collects a user name and password in a modal window whose bindable properties use the window
 * itself as data context. The password is held both in the PasswordBox and in the Password
 * property. The box's change handler and OnPropertyChanged copy it between the two, sharing the
 * _isRecursiveCall flag so that neither copy bounces back. Enter and Escape run the OK and Cancel
 * commands, which set DialogResult and close the window.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Common.BrowserControl.Dialogs
{
    public partial class AuthentificationDialog : Window, INotifyPropertyChanged
    {
        private string _userName;
        private string _caption;
        private string _password;
        private bool _showPassword = false;
        /// <summary>
        /// Set while one side of the password sync writes the other, so the change event this
        /// causes is ignored.
        /// </summary>
        private bool _isRecursiveCall = false;

        public AuthentificationDialog(string userName, string url)
        {
            InitializeComponent();

            // The commands are created before the key bindings below, which take these instances.
            OkCommand = new DelegateCommand(OnOk);
            CancelCommand = new DelegateCommand(OnCancel);
            UserName = userName;
            // For example, a url of "a/b" gives the caption Login to 'a/b'.
            Caption = "Login to '" + url + "'";

            InputBindings.Add(new InputBinding(OkCommand, new KeyGesture(Key.Return)));
            InputBindings.Add(new InputBinding(CancelCommand, new KeyGesture(Key.Escape)));

            DataContext = this;

            MyPasswordBox.Focus();
        }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; OnPropertyChanged(); }
        }

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; OnPropertyChanged(); }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; OnPropertyChanged(); }
        }

        public bool ShowPassword
        {
            get { return _showPassword; }
            set { _showPassword = value; OnPropertyChanged(); }
        }

        public ICommand OkCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        private void OnOk()
        {
            // The caller reads DialogResult to tell OK from Cancel.
            DialogResult = true;
            Close();
        }

        private void OnCancel()
        {
            DialogResult = false;
            Close();
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (_isRecursiveCall)
            {
                return;
            }

            _isRecursiveCall = true;
            // Writing Password goes through OnPropertyChanged, which would otherwise write the
            // same text back into the box.
            Password = ((PasswordBox)sender).Password;
            _isRecursiveCall = false;
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName=null)
        {
            // Copies a Password assigned from code into the box, but not one that came from the
            // box itself.
            if (propertyName == nameof(Password) &&
                !_isRecursiveCall)
            {
                _isRecursiveCall = true;
                MyPasswordBox.Password = Password;
                _isRecursiveCall = false;
            }

            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion // INotifyPropertyChanged

    }
}
