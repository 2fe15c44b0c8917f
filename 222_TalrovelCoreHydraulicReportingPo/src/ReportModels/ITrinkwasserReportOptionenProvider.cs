/*
 * Gives report code read access to the current TrinkwasserReportOptionen through one property.
 */
namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels;

using Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportOptions;

public interface ITrinkwasserReportOptionenProvider
{
    TrinkwasserReportOptionen Optionen { get; }
}
