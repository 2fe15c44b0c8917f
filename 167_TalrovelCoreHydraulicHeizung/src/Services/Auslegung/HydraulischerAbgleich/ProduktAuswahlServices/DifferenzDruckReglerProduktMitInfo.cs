/*
 * Holds five values handed in together: an IDifferenzDruckRegler product, the DifferenzdruckRegler
 * it goes with, an AbschnittsFließweg, a Volumenstrom and a Teilstrecke kept as
 * RegulierVentilTeilstrecke. It computes nothing. It only keeps these references side by side so
 * they can be passed around as one object.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.AbgleichServices;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.ProduktAuswahlServices
{
    public class DifferenzDruckReglerProduktMitInfo
    {
        /// <summary>
        /// Each argument goes unchanged into the property of the same name, with no null check or
        /// copying. Because every property has a public setter, later code can still replace any of
        /// the five values after construction.
        /// </summary>
        public DifferenzDruckReglerProduktMitInfo(IDifferenzDruckRegler differenzDruckReglerProdukt,
                                                  DifferenzdruckRegler differenzdruckRegler,
                                                  AbschnittsFließweg abschnittsFließweg,
                                                  Volumenstrom volumenstrom,
                                                  Teilstrecke regulierVentilTeilstrecke)
        {
            DifferenzDruckReglerProdukt = differenzDruckReglerProdukt;
            DifferenzdruckRegler = differenzdruckRegler;
            AbschnittsFließweg = abschnittsFließweg;
            Volumenstrom = volumenstrom;
            RegulierVentilTeilstrecke = regulierVentilTeilstrecke;
        }

        public IDifferenzDruckRegler DifferenzDruckReglerProdukt { get; set; }

        public DifferenzdruckRegler DifferenzdruckRegler { get; set; }

        public AbschnittsFließweg AbschnittsFließweg { get; set; }

        public Volumenstrom Volumenstrom { get; set; }

        public Teilstrecke RegulierVentilTeilstrecke { get; set; }
    }
}
