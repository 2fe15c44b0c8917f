/*
 * Code-behind of the options editor control, which CreatePrintService maps to
 * PartsListReportOptionsEditorViewModel.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Partslist.Report.Ui.Views.Controls
{
    /// <summary>
    /// Interaction logic for PartsListReportOptionsEditorControl.xaml
    /// </summary>
    public partial class PartsListReportOptionsEditorControl
    {
        public PartsListReportOptionsEditorControl()
        {
            InitializeComponent();
        }
    }
}
