namespace Talrovel.Printing.UI.ViewModels
{
    /// <summary>
    /// Creates the editor view model for the options object of a report.
    /// </summary>
    public interface IReportOptionenEditorViewModelFactory
    {
        /// <summary>
        /// The editor view model for <paramref name="objekt"/>, or null when there is none.
        /// </summary>
        ReportOptionenEditorViewModel Create(object objekt);
    }
}
