using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels
{
    /// <summary>
    /// A section with components that have a characteristic curve (devices and regulating valves), as
    /// TeilstreckenBauteilReportModel picks them, for the report's curve pages.
    /// </summary>
    public class ReportModelFürTeilstreckeMitKennlinienBauteilen
    {
        private ReportModelFürTeilstreckeMitKennlinienBauteilen(Teilstrecke teilstrecke, IEnumerable<IRohrnetzBauteil> kennlinienBauteile)
        {
            TeilstreckenNummer = teilstrecke.Merkmale.TeilstreckenNummer;
            KennlinienBauteile = kennlinienBauteile;
        }

        public int TeilstreckenNummer { get; }

        public IEnumerable<IRohrnetzBauteil> KennlinienBauteile { get; }

        /// <summary>
        /// Null when the curves are not to be printed or the section holds no component with a curve.
        /// </summary>
        public static ReportModelFürTeilstreckeMitKennlinienBauteilen TryCreateReportModelFürTeilstreckeMitKennlinienBauteilen(
            ITeilstreckenDatenDesBetriebsFalls teilstreckenDaten, Teilstrecke teilstrecke, ITrinkwasserReportOptionenProvider optionenProvider,
            IKennlinienDependencies kennlinienDependencies)
        {
            if (!optionenProvider.Optionen.IsVariableChecked("Teilstrecken", "ApparateKennlinien"))
            {
                return null;
            }

            var kennlinienBauteile = teilstrecke.Einbauteile.Select(e => ((RohrnetzBauteil)e).HauptBauteil).Distinct()
                                                .Where(b => b is IApparateDruckverlust || b is StatischesRegulierVentil || b is AutomatischesRegulierVentil)
                                                .ToArray();
            return kennlinienBauteile.Any() ? new ReportModelFürTeilstreckeMitKennlinienBauteilen(teilstrecke, kennlinienBauteile) : null;
        }
    }
}
