using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Talrovel.Printing.Contracts.Persistence
{
    /// <summary>
    /// Die Layout-Dateien (*.lst) der Reports: je Report-Model ein Verzeichnis
    /// "ReportLayouts\&lt;LayoutId oder Typname&gt;", die Unter-Reports in "ReportLayouts\SubReports".
    /// </summary>
    public class ReportLayoutRepository : IReportLayoutRepository
    {
        private const string LayoutPattern = "*.lst";
        private readonly string _reportLayoutsPath;

        /// <param name="reportLayoutsPath">Layout-Verzeichnis; ohne Angabe "ReportLayouts" im aktuellen Verzeichnis.</param>
        public ReportLayoutRepository(string reportLayoutsPath = null)
        {
            _reportLayoutsPath = reportLayoutsPath ?? Path.Combine(Directory.GetCurrentDirectory(), "ReportLayouts");
        }

        public string GetReportLayoutsPath()
        {
            return _reportLayoutsPath;
        }

        /// <summary>
        /// Die Layouts eines Report-Models, nach Namen sortiert; keine, wenn sein Verzeichnis fehlt.
        /// </summary>
        public IEnumerable<ReportLayout> GetReportLayouts(object reportModel)
        {
            var modelName = (reportModel as ReportModel)?.LayoutId ?? reportModel.GetType().Name;
            return GetLayouts(modelName);
        }

        public IEnumerable<ReportLayout> GetSubReportLayouts()
        {
            return GetLayouts("SubReports");
        }

        private IEnumerable<ReportLayout> GetLayouts(string folder)
        {
            var path = Path.Combine(_reportLayoutsPath, folder);
            if (!Directory.Exists(path))
            {
                return Enumerable.Empty<ReportLayout>();
            }
            return Directory.GetFiles(path, LayoutPattern)
                .OrderBy(f => f)
                .Select(f => new ReportLayout(f, Path.Combine(folder, Path.GetFileName(f))))
                .ToArray();
        }
    }
}
