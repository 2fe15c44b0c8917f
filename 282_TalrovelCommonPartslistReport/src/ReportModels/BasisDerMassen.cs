/*
 * Holder for the five string arrays exposed through IBasisDerMassen and passed into
 * PartsListReportModel.
 */
namespace Talrovel.Common.Partslist.Report.ReportModels
{
    public class BasisDerMassen : IBasisDerMassen
    {
        public string[] BerechneteDokumente { get; }
        public string[] Gewerke { get; }
        public string[] Bauabschnitte { get; }
        public string[] Medien { get; }
        public string[] Hersteller { get; }

        /// <summary>
        /// The arrays are stored as passed, not copied, so any caller still holding one can change
        /// its contents.
        /// </summary>
        public BasisDerMassen(string[] berechneteDokumente, string[] gewerke, string[] bauabschnitte, string[] medien, string[] hersteller)
        {
            BerechneteDokumente = berechneteDokumente;
            Gewerke = gewerke;
            Bauabschnitte = bauabschnitte;
            Medien = medien;
            Hersteller = hersteller;
        }
    }
}
