/*
 * Builds a print request container from a report model: a plain model yields at most one item, a
 * master model yields one item per sub report marked for printing, and each item pairs the
 * converted data model with the relative path of its chosen layout. The container also carries the
 * culture, the layout repository address and the dependent layout files.
 */
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.Persistence;
using Talrovel.Printing.Contracts.UniversalReportModel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Talrovel.Printing.ListAndLabel.Converter
{
    /// <summary>
    /// Generiert Reportmodelle.
    /// </summary>
    public static class ReportWebRequestGenerator
    {
        public static ReportDataModelContainer GetReportWebRequest(ReportModel reportModel, Uri layoutRepository, CultureInfo cultureInfo, string[] dependendLayoutFiles = null, ISeitenLayoutOptionen seitenLayoutOptionen = null, IReportLayoutRepository reportLayoutRepository = null)
        {
            var listDependendLayoutFiles = new List<string>();

            if (dependendLayoutFiles is not null)
            {
                // Names are lower-cased here, so the container always holds lower-case dependent
                // layout files.
                listDependendLayoutFiles.AddRange(dependendLayoutFiles.Select(s => s.ToLower()));
            }

            if (reportLayoutRepository is null)
            {
                reportLayoutRepository = new ReportLayoutRepository();
            }

            var reportDefinitions = new List<ReportDataModelContainer.ReportDataModelItem>();

            if (reportModel is MasterReportModel masterReportModel)
            {
                // The master model itself is never converted; only its sub reports with Print set
                // are, in list order.
                for (var i = 0; i < masterReportModel.ReportModels.Count; i++)
                {
                    var subReportModel = masterReportModel.ReportModels[i];
                    if (subReportModel.Print)
                    {
                        reportDefinitions.Add(ReportModel2DataItem(subReportModel, seitenLayoutOptionen, reportLayoutRepository));
                    }
                }
            }
            else
            {
                // A model with Print unset yields an empty container.
                if (reportModel.Print)
                {
                    reportDefinitions.Add(ReportModel2DataItem(reportModel, seitenLayoutOptionen, reportLayoutRepository));
                }
            }

            return new ReportDataModelContainer(reportDefinitions.ToArray(), cultureInfo, layoutRepository, listDependendLayoutFiles.ToArray());
        }

        private static ReportDataModelContainer.ReportDataModelItem ReportModel2DataItem(ReportModel reportModel, ISeitenLayoutOptionen seitenLayoutOptionen, IReportLayoutRepository reportLayoutRepository)
        {
            var allLayouts = reportLayoutRepository.GetReportLayouts(reportModel).ToArray();
            // The layout whose ReportId matches LayoutId ignoring case wins, else the first layout
            // returned; an empty layout list makes First throw.
            var reportLayout = allLayouts.FirstOrDefault(l => string.Compare(l.ReportId, reportModel.LayoutId, StringComparison.InvariantCultureIgnoreCase) == 0) ?? allLayouts.First();

            // Missing page layout options are replaced by EmptySeitenLayoutOptionen, so the page
            // layout fields are always present in the data model.
            return new ReportDataModelContainer.ReportDataModelItem(GetReportWebRequestInternal(reportModel, seitenLayoutOptionen ?? new EmptySeitenLayoutOptionen()), reportLayout.RelativPath);
        }

        private static ReportDataModel GetReportWebRequestInternal(object model, ISeitenLayoutOptionen seitenLayoutOptionen)
        {
            return ReportModel2ReportDataModelConverter.GetUniversalDataModel(model, seitenLayoutOptionen);
        }
    }
}
