namespace Talrovel.Core.Hydraulic.Reporting.Heating.ReportModels
{
    /// <summary>
    /// One row of a flow path's pressure table: a value of the transfer circuit beside the same value of the whole
    /// circuit, as formatted text, with its symbol and unit.
    /// </summary>
    public class HeizungsFließwegdatenZeileReportModel
    {
        public string Bezeichnung { get; set; }

        public string Formelzeichen { get; set; }

        public string Übergabekreis { get; set; }

        public string Gesamtkreis { get; set; }

        public string Einheit { get; set; }

        public int OrderNo { get; set; }

        /// <summary>
        /// The numbers of the sections holding the parts the row sums, comma separated.
        /// </summary>
        public string TeilstreckenNummer { get; set; }
    }
}
