using System.IO;

namespace Talrovel.Raumbuch.Reporting.ReportModel
{
    public static class RaumbuchReportModelExtensions
    {
        /// <summary>
        /// The layout file of the room book: "ReportLayouts\&lt;LayoutId&gt;\&lt;LayoutId&gt;.lst" under the current directory.
        /// </summary>
        public static string GetRaumbuchReportLayoutFilename(this RaumbuchReportModel model)
        {
            return Path.Combine(Directory.GetCurrentDirectory(), "ReportLayouts", model.LayoutId, model.LayoutId + ".lst");
        }
    }
}
