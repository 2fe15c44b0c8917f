/*
 * Modal WPF window that lists the given CalHydra versions and reports the chosen one. Start or a
 * double-click stores the selected item and closes with DialogResult true; Cancel stores null and
 * closes with false.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
namespace Talrovel.Api.CalHydra.VersionSelector
{
    /// <summary>
    /// Interaction logic for VersionDialog.xaml
    /// </summary>
    internal partial class VersionDialog : Window
    {
        public VersionDialog(CalHydraVersion[] versions)
        {
            InitializeComponent();
            this.VersionList.ItemsSource = versions;
            // Focus goes to the list so the keyboard can pick a version at once.
            this.VersionList.Focus();
        }

        /// <summary>
        /// Read by the caller after ShowDialog; null after Cancel.
        /// </summary>
        public CalHydraVersion SelectedCalHydraVersion { get; private set; }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.SelectedCalHydraVersion = null;
            this.DialogResult = false;
            this.Close();
        }

        private void StartButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.SelectedCalHydraVersion = (CalHydraVersion)this.VersionList.SelectedItem;
            this.DialogResult = true;
            this.Close();
        }

        private void VersionList_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            this.SelectedCalHydraVersion = (CalHydraVersion)this.VersionList.SelectedItem;
            this.DialogResult = true;
            this.Close();
        }

        private void VersionList_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Start is enabled only while a version is selected.
            this.StartButton.IsEnabled = this.VersionList.SelectedItem != null;
        }
    }
}
