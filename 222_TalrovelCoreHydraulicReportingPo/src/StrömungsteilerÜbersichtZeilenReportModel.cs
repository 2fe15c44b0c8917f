/*
 * Holds the values shown in one row of a flow-divider overview report. Nominal sizes and the
 * section number are ready-made strings, ring length and summed zeta values are domain quantities,
 * and a dashboard button status rides along. The class has no behaviour.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.TelerikUtils.Dashboard;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater
{
    public class StrömungsteilerÜbersichtZeilenReportModel
    {
        public string NennweiteStrömungsteiler { get; set; }
        public string NennweiteRing { get; set; }
        public string TeilstreckenNummer { get; set; }
        public Länge LängeRing { get; set; }
        public ZetaWert SummeZetaWerteRing { get; set; }
        public Volumenstrom MinimalerTubulenterVolumenstrom { get; set; }
        /// <summary>
        /// The WC counts and the flush flow are nullable, so a row can leave these cells empty
        /// instead of showing zero.
        /// </summary>
        public int? AnzahlWcSpülungen { get; set; }
        public int? AnzahlWcs { get; set; }
        public Volumenstrom? Spülvolumenstrom { get; set; }
        public string WerkstoffRing { get; set; }
        public DashboardButtonStatus DashboardButtonStatus { get; set; }
    }
}
