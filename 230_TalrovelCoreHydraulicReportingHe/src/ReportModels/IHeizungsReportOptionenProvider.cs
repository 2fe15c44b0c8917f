using Talrovel.Core.Hydraulic.Reporting.Heating.ReportOptions;

namespace Talrovel.Core.Hydraulic.Reporting.Heating.ReportModels
{
    /// <summary>
    /// Gives the options the heating report is printed with.
    /// </summary>
    public interface IHeizungsReportOptionenProvider
    {
        HeizungsReportOptionen Optionen { get; }
    }
}
