/*
 * Holds an IAufKvWertEinstellbaresVentil product together with the
 * StatischesHeizungsRegulierVentil, Volumenstrom and Teilstrecke it goes with, so these can be
 * passed around as one object.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.ProduktAuswahlServices
{
    public class RegulierVentilProduktMitInfo
    {
        /// <summary>
        /// The four arguments are stored as given, with no null check. The product and the valve
        /// stay separate references, and either one can be replaced later through its public
        /// setter.
        /// </summary>
        public RegulierVentilProduktMitInfo(IAufKvWertEinstellbaresVentil regulierVentilProdukt, StatischesHeizungsRegulierVentil regulierVentil, Volumenstrom volumenstrom, Teilstrecke regulierVentilTeilstrecke)
        {
            RegulierVentilProdukt = regulierVentilProdukt;
            RegulierVentil = regulierVentil;
            Volumenstrom = volumenstrom;
            RegulierVentilTeilstrecke = regulierVentilTeilstrecke;
        }

        public IAufKvWertEinstellbaresVentil RegulierVentilProdukt { get; set; }

        public StatischesHeizungsRegulierVentil RegulierVentil { get; set; }

        public Volumenstrom Volumenstrom { get; set; }

        public Teilstrecke RegulierVentilTeilstrecke { get; set; }
    }
}
