/*
 * Computes the pressure available to each fluid section as its length times the R value set for
 * its heating network section in the sizing options. The public method maps every section to its
 * result. The private helpers read the section's heating data to pick the network section
 * settings.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    public class VerfügbarerTeilstreckenDruckErmittlungsRegel
    {
        public Dictionary<FluidTeilstrecke, DruckVerlust> ErmittleVerfügbarenDruck(IEnumerable<FluidTeilstrecke> teilstrecken, HeizungsDimensionierungsOptionen dimensionierungsOptionen)
        {
            var result = new Dictionary<FluidTeilstrecke, DruckVerlust>();
            foreach (FluidTeilstrecke teilstrecke in teilstrecken)
            {
                DruckVerlust verfügbarerDruck = ErmittleVerfügbarenDruck(teilstrecke, dimensionierungsOptionen);
                // Dictionary.Add throws if the same section appears twice in the input.
                result.Add(teilstrecke, verfügbarerDruck);
            }
            return result;
        }

        private DruckVerlust ErmittleVerfügbarenDruck(FluidTeilstrecke teilstrecke, HeizungsDimensionierungsOptionen dimensionierungsOptionen)
        {
            RWert eingestellterRWert = GetRWert(teilstrecke, dimensionierungsOptionen);
            // Example: 12 m at an R value of 1.5 hPa/m gives 18 hPa.
            return DruckVerlust.FromHPa(teilstrecke.Länge.InMeter * eingestellterRWert.InHPaProM);
        }

        private static RWert GetRWert(FluidTeilstrecke teilstrecke, HeizungsDimensionierungsOptionen dimensionierungsOptionen)
        {
            // The network section comes from the heating data of the section's design case, so
            // sections in different network sections can get different R values.
            HeizungsTeilstreckenErgebnis heizungsDaten = teilstrecke.AuslegungsFall.GetHeizungsDaten();
            return dimensionierungsOptionen.GetNetzabschnittSettings(heizungsDaten.HeizungsNetzabschnitt).RWert;
        }
    }
}
