using Talrovel.Core.Hydraulic.Heizung.Model;

namespace Talrovel.Core.Hydraulic.Reporting.Heating.ReportModels
{
    /// <summary>
    /// Advances the report's progress by one flow path while its pages are filled.
    /// </summary>
    public interface IHeizungsReportProgressIncrementer
    {
        void SetzeProgressAufFließweg(IHydraulischerKreis kreis);
    }
}
