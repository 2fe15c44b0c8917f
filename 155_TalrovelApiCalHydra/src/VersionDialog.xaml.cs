/*
 * Modal picker that lists the given CalHydra versions and records the one the user starts. The
 * start button, disabled until an item is selected, and a double click both store the selected
 * item and close with DialogResult true. Cancelling stores null and closes with false, which the
 * factory turns into a null application.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using Talrovel.Api.CalHydra.VersionSelector;

namespace Talrovel.Api.CalHydra
{
    /// <summary>
    /// Interaction logic for VersionDialog.xaml
    /// </summary>
    internal partial class VersionDialog
    {
        public VersionDialog(CalHydraVersion[] versions)
        {
            InitializeComponent();

            VersionList.ItemsSource = versions;
            // Focus goes to the list so arrow keys can pick a version at once, and Enter, bound to
            // the default start button, starts it.
            VersionList.Focus();
        }

        public CalHydraVersion? SelectedCalHydraVersion { get; private set; }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            SelectedCalHydraVersion = null;
            DialogResult = false;
            Close();
        }

        private void StartButton_OnClick(object sender, RoutedEventArgs e)
        {
            SelectedCalHydraVersion = (CalHydraVersion)VersionList.SelectedItem;
            DialogResult = true;
            Close();
        }

        private void VersionList_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            SelectedCalHydraVersion = (CalHydraVersion)VersionList.SelectedItem;
            DialogResult = true;
            Close();
        }

        private void VersionList_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Keeps the start button, and with it Enter, unusable while nothing is selected.
            StartButton.IsEnabled = VersionList.SelectedItem != null;
        }
    }
}
