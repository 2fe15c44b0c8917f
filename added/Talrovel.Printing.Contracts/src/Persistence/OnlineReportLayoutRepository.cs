/*
 * Mirrors a print job's layouts locally. The constructor downloads every layout file of the
 * container into a temporary directory unique to the instance, GetLayout maps a relative layout
 * name onto its local copy, and Dispose deletes the directory, so layouts must be requested after
 * construction and before disposal.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using Talrovel.Printing.Contracts.UniversalReportModel;

namespace Talrovel.Printing.Contracts.Persistence
{
    /// <summary>
    /// Holt die Layouts eines Druckauftrags (mit den abhängigen Layouts) aus seinem Layout-Verzeichnis
    /// (file- oder http-Adresse) in ein temporäres Verzeichnis, das beim Dispose gelöscht wird.
    /// </summary>
    public sealed class OnlineReportLayoutRepository : IDisposable
    {
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "Talrovel.ReportLayouts." + Guid.NewGuid().ToString("N"));

        public OnlineReportLayoutRepository(ReportDataModelContainer container)
        {
            // Without a trailing slash, relative resolution would replace the base's last segment,
            // putting a.lst beside a Layouts folder rather than inside it.
            var baseUri = container.LayoutRepository.AbsoluteUri.EndsWith("/") ? container.LayoutRepository : new Uri(container.LayoutRepository.AbsoluteUri + "/");
            using (var client = new WebClient())
            {
                // A file named in both lists, or in different letter case, is downloaded only
                // once, in the spelling that comes first.
                foreach (var layoutFile in container.ReportDataModels.Select(i => i.LayoutFile).Concat(container.DependendLayoutFiles).Distinct(StringComparer.OrdinalIgnoreCase))
                {
                    var target = GetLocalPath(layoutFile);
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    client.DownloadFile(new Uri(baseUri, layoutFile.Replace('\\', '/')), target);
                }
            }
        }

        public ReportLayout GetLayout(string layoutFile)
        {
            return new ReportLayout(GetLocalPath(layoutFile), layoutFile);
        }

        private string GetLocalPath(string layoutFile)
        {
            return Path.Combine(_directory, layoutFile.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar));
        }

        public void Dispose()
        {
            // With no layout files, nothing ever created the directory, so it must be checked
            // before deleting.
            if (Directory.Exists(_directory))
            {
                Directory.Delete(_directory, true);
            }
        }
    }
}
