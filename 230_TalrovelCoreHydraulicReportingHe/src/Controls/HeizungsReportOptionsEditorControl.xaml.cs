using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.Reporting.Heating.Controls;

/// <summary>
/// The heating report's options editor (the print service maps its view model onto it).
/// </summary>
public partial class HeizungsReportOptionsEditorControl : UserControl
{
    public HeizungsReportOptionsEditorControl()
    {
        InitializeComponent();
    }
}
