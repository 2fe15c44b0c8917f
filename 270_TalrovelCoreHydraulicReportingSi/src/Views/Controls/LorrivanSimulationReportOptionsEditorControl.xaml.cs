namespace Talrovel.Core.Hydraulic.Reporting.Simulation.Views.Controls
{
    /// <summary>
    /// Options editor of the flushing simulation report (<see cref="ReportOptions.LorrivanSimulationReportOptionsEditorViewModel"/>).
    /// </summary>
    public partial class LorrivanSimulationReportOptionsEditorControl
    {
        public LorrivanSimulationReportOptionsEditorControl()
        {
            InitializeComponent();
        }
    }
}
