/*
 * A user control whose code-behind only loads its XAML through InitializeComponent and adds no
 * logic.
 */
using Talrovel.Raumbuch.Reporting.ReportModel;
using System.Windows.Controls;

namespace Talrovel.Raumbuch.Reporting.Views
{
    public partial class RaumbuchReportOptionenEditorControl : UserControl 
    {
        public RaumbuchReportOptionenEditorControl() {
            InitializeComponent();
        }
    }
}
