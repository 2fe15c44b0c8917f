/*
 * Contract that exposes a read-only WasteWaterReportOptions instance through its Options property.
 */
namespace Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportOptions;

public interface IWasteWaterReportOptionsProvider
{
    WasteWaterReportOptions Options { get; }
}
