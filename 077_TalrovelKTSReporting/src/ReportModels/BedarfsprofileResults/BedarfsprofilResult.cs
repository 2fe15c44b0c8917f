/*
 * Holds the name and description fields shared by every demand-profile report row.
 */
namespace Talrovel.KTS.Reporting.ReportModels.BedarfsprofileResults
{
    public abstract class BedarfsprofilResult
    {
        public string Beschreibung { get; set; }
        public string Bezeichnung { get; set; }
    }
}
