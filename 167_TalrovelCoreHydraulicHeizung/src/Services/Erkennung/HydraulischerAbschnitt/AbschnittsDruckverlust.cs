/*
 * Immutable pair of a hydraulic section and its entry pressure loss, produced by the recursive
 * loss calculation and passed back in as an already known result for that section.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.HydraulischerAbschnitt
{
    using Common.Domaintypes.Thermodynamik;

    public class AbschnittsDruckverlust
    {
        public AbschnittsDruckverlust(HydraulischerAbschnitt abschnitt, DruckVerlust druckVerlust)
        {
            Abschnitt = abschnitt;
            DruckVerlust = druckVerlust;
        }

        public HydraulischerAbschnitt Abschnitt { get; }

        public DruckVerlust DruckVerlust { get; }
    }
}
