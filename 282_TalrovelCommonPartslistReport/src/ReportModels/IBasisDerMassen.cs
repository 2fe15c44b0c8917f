/*
 * Read-only view of five string lists, held by PartsListReportModel as its BasisDerMassen
 * property.
 */
namespace Talrovel.Common.Partslist.Report.ReportModels
{
    public interface IBasisDerMassen
    {
        string[] BerechneteDokumente { get; }
        string[] Gewerke { get; }
        string[] Bauabschnitte { get; }
        string[] Medien { get; }
        string[] Hersteller { get; }
    }
}
