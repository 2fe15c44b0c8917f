namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels;

public interface ITrinkwasserReportOptionenProvider
{
    TrinkwasserReportOptionen Optionen { get; }
}
