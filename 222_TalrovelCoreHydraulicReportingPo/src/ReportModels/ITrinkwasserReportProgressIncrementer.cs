using Talrovel.Core.Hydraulic.Fließwege;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels
{
    /// <summary>
    /// Counts a flow path as done in the report's progress (the report hub implements it; the flow-path report models call it).
    /// </summary>
    public interface ITrinkwasserReportProgressIncrementer
    {
        void SetzeProgressAufFließweg(IAusgelegterFließweg fließweg);
    }
}
