using System;
using System.Globalization;

namespace Talrovel.Printing.Contracts.UniversalReportModel
{
    /// <summary>
    /// Ein Druckauftrag aus fertigen Datenmodellen: je Report das Datenmodell und der Pfad seines
    /// Layouts relativ zum Layout-Verzeichnis <see cref="LayoutRepository"/>, dazu die Layouts, die
    /// die Reports als Unter-Reports brauchen.
    /// </summary>
    public class ReportDataModelContainer
    {
        public ReportDataModelContainer(ReportDataModelItem[] reportDataModels, CultureInfo cultureInfo, Uri layoutRepository, string[] dependendLayoutFiles)
        {
            ReportDataModels = reportDataModels;
            CultureInfo = cultureInfo;
            LayoutRepository = layoutRepository;
            DependendLayoutFiles = dependendLayoutFiles ?? new string[0];
        }

        public ReportDataModelItem[] ReportDataModels { get; }

        public CultureInfo CultureInfo { get; }

        public Uri LayoutRepository { get; }

        public string[] DependendLayoutFiles { get; }

        public class ReportDataModelItem
        {
            public ReportDataModelItem(ReportDataModel reportDataModel, string layoutFile)
            {
                ReportDataModel = reportDataModel;
                LayoutFile = layoutFile;
            }

            public ReportDataModel ReportDataModel { get; }

            public string LayoutFile { get; }
        }
    }
}
