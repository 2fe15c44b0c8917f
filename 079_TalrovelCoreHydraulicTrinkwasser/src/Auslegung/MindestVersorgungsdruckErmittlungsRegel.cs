/*
 * Determines a minimum supply pressure for each start component from the draw-off flow paths that
 * begin there, and then lowers it by the surplus pressure those paths still have. Both public
 * methods group the paths by start component and write only to that component's
 * BerechneterMindestVersorgungsdruck, so the correction has to run after the calculation. A
 * component's own setting decides between the derived and the fixed value; when that setting is
 * null, the option value decides.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
    internal class MindestVersorgungsdruckErmittlungsRegel : IMindestVersorgungsdruckErmittlungsRegel
    {
        public void BerechneMindestVersorgungsdruckFürAlleStartbauteile(IEnumerable<IPwcPwhEntnahmeFließweg> fließwege, MindestdruckOptionen versorgungsdruckOptions, TrinkwasserDimensionierungsOptionen rWertTabelle)
        {
            // Each group shares one start component, so each component's value depends only on its
            // own paths.
            foreach (var fließwegGroup in fließwege.GroupBy(f => f.GetStartBauteil()))
            {
                var startBauteil = fließwegGroup.Key;
                if (startBauteil.Merkmale.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln ?? versorgungsdruckOptions.MindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln)
                {
                    // The R value is chosen once, from the longest path in the group, and is then
                    // applied to every path in the group.
                    var längsterFließweg = fließwegGroup.Max(fl => fl.Länge);
                    var rWert = GetRWertAusTabelle(rWertTabelle, längsterFließweg);

                    // The result is the largest of the pressure loss without pipes and zeta values
                    // plus R times length; with R 10 hPa/m, a 20 m path with 300 hPa gives 500 hPa
                    // and a 30 m path with 100 hPa gives 400 hPa, so the result is 500 hPa.
                    startBauteil.Merkmale.BerechneterMindestVersorgungsdruck = fließwegGroup.Max(fl => fl.GetDruckverlustOhneRohreUndZetaWerte() + Druck.FromHPa(rWert.InHPaProM * fl.Länge.InMeter));
                }
                else
                {
                    startBauteil.Merkmale.BerechneterMindestVersorgungsdruck = startBauteil.Merkmale.MindestVersorgungsdruck ?? versorgungsdruckOptions.MindestVersorgungsDruck;
                }
            }
        }

        public void KorrigiereBerechnetenMindestVersorgungsdruckAllerStartBauteile(IEnumerable<IPwcPwhEntnahmeFließweg> fließwege, MindestdruckOptionen versorgungsdruckOptions)
        {
            foreach (var fließwegGroup in fließwege.GroupBy(f => f.GetStartBauteil()))
            {
                var startBauteil = fließwegGroup.Key;
                if (startBauteil.Merkmale.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln ?? versorgungsdruckOptions.MindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln)
                {
                    // With surpluses of 50 and 120 hPa the pressure drops by 50 hPa; a zero or
                    // negative minimum leaves it unchanged.
                    var überschüssigerDruck = fließwegGroup.Min(fw => fw.GetÜberschüssigenDruck());
                    if (überschüssigerDruck > Druck.Zero)
                    {
                        startBauteil.Merkmale.BerechneterMindestVersorgungsdruck -= überschüssigerDruck;
                    }
                }
            }
        }

        internal virtual RWert GetRWertAusTabelle(TrinkwasserDimensionierungsOptionen tabelle, Länge fließwegLänge)
        {
            // Picks the entry with the largest MinimaleLänge not above the length, so entries of
            // 0, 10 and 30 m give the 10 m entry for 25 m; First throws InvalidOperationException
            // if no entry qualifies.
            return tabelle.EntnahmeFließwegLängenMitRWert.OrderByDescending(kvp => kvp.MinimaleLänge).First(kvp => fließwegLänge >= kvp.MinimaleLänge).RWert;
        }
    }
}
