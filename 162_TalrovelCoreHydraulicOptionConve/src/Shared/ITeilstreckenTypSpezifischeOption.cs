/*
 * Defines the contract for settings that belong to one section type: the type itself, a read-only
 * medium, an optional default ambient temperature and the insulation.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.OptionConverter.Shared
{
    public interface ITeilstreckenTypSpezifischeOption
    {
        TeilstreckenTyp TeilstreckenTyp { get; set; }

        Medium Medium { get; }
        Temperatur? DefaultUmgebungsTemperatur { get; set; }
        Dämmung Dämmung { get; set; }
    }
}
