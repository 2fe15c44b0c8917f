/*
 * Code-behind for the waste-water report options editor: it loads the XAML-defined layout and
 * closes the flow-path drop-down button when its button is clicked.
 */
using System.Windows;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater.Views.Controls
{
    /// <summary>
    ///     Control zur Modifikation der Berichtoptionen für SW-/RW-Systeme.
    /// </summary>
    public partial class AbwasserReportOptionenEditorControl
    {
        public AbwasserReportOptionenEditorControl() { InitializeComponent(); }

        private void FließwegButton_OnClick(object sender, RoutedEventArgs e)
        {
            FließwegDropDownButton.IsOpen = false;
        }
    }
}
