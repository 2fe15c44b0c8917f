/*
 * Code-behind for the report options editor view; its constructor only loads the layout defined in
 * the XAML.
 */
using System.Windows.Controls;

namespace Talrovel.Core.KTS.Report.UI.Views.Controls;

/// <summary>
/// Interaction logic for KtsReportOptionsEditorControl.xaml
/// </summary>
public partial class KtsReportOptionsEditorControl : UserControl
{
    public KtsReportOptionsEditorControl()
    {
        InitializeComponent();
    }
}
