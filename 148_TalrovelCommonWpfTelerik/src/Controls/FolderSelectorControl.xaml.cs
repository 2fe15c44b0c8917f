/*
 * A WPF user control that lets the user choose a folder through the Windows Forms folder browser
 * and keeps the result in the FolderPath dependency property. Its button opens the dialog
 * preselected with the current path. A confirmed choice overwrites FolderPath, and cancelling
 * leaves it unchanged.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.WpfTelerik.Annotations;

namespace Talrovel.Common.WpfTelerik.Controls
{
    /// <summary>
    /// Interaction logic for FolderSelectorControl.xaml
    /// </summary>
    public partial class FolderSelectorControl : INotifyPropertyChanged
    {
        public FolderSelectorControl()
        {
            InitializeComponent();
        }

        public string FolderPath
        {
            get => (string) GetValue(FolderPathProperty);

            set => SetValue(FolderPathProperty, value);
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            ShowFolderBrowserDialog();
        }

        /// <summary>
        /// An empty FolderPath is passed to the dialog as null, so the dialog opens without a
        /// preselected folder. Any other value is handed over as the starting selection.
        /// </summary>
        public void ShowFolderBrowserDialog()
        {
            // Configure folder browser dialog box
            var dlg = new System.Windows.Forms.FolderBrowserDialog
            {
                SelectedPath = string.IsNullOrEmpty(FolderPath) ? null : FolderPath
            };

            // Show folder browser dialog box
            var result = dlg.ShowDialog();

            // Process folder browser dialog box results
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                FolderPath = dlg.SelectedPath;
            }
        }

        #region dependency properties

        /// <summary>
        /// The default is null, and bindings are one-way unless Mode=TwoWay is set, so a bound
        /// source sees the picked folder only with a two-way binding.
        /// </summary>
        public static readonly DependencyProperty FolderPathProperty = DependencyProperty.Register(
            "FolderPath", typeof(string), typeof(FolderSelectorControl), new PropertyMetadata(null));

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
