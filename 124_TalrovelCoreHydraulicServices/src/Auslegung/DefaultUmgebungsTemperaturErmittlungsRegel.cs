/*
 * Sets each section's default ambient temperature to the value in the options entry chosen by the
 * section's type and medium.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
    public class DefaultUmgebungsTemperaturErmittlungsRegel
    {
        public void ErmittleUmgebungsTemperatur(IEnumerable<Teilstrecke> teilstrecken, TeilstreckenTypSpezifischeOptionen options)
        {
            // Sections with an unspecified medium or with no section type are skipped, and they
            // keep their current value. Both values are needed to look up the option.
            var teilstreckenMitMedium = teilstrecken.Where(ts =>
            ts.Medium != Common.Domaintypes.Hydraulik.Medium.Unspecified && ts.Merkmale.TeilstreckenTyp != null);

            foreach (var teilstrecke in teilstreckenMitMedium)
            {
                var teilstreckenTypSpezifischeOption = options.GetOption(teilstrecke.Merkmale.TeilstreckenTyp.Value, teilstrecke.Medium);
                teilstrecke.DefaultUmgebungsTemperatur = teilstreckenTypSpezifischeOption.DefaultUmgebungsTemperatur;
            }
        }
    }
}
