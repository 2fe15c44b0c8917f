namespace Talrovel.Core.Hydraulic.Reporting.Simulation.Views.Controls
{
    /// <summary>
    /// Options editor of the circulation/flushing simulation report (<see cref="ReportOptions.SimulationReportOptionsEditorViewModel"/>).
    /// </summary>
    public partial class SimulationReportOptionsEditorControl
    {
        public SimulationReportOptionsEditorControl()
        {
            InitializeComponent();
        }
    }
}
