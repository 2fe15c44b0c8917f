namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels.Berechnungsvorgaben;

/// <summary>
/// The report's section of calculation settings; the report hub holds it and its template reads the members of the model itself.
/// </summary>
public interface IBerechnungsVorgabenReportModel
{
    string DocumentName { get; }
}
