namespace Talrovel.Common.Partslist.Report.Contracts
{
    /// <summary>
    /// The parts-list filter that the print options carry (PartsListReportOptions.PartslistFilter);
    /// the report UI hands in its filter view model and reads it back from the options.
    /// </summary>
    public interface IPartslistFilter
    {
    }
}
