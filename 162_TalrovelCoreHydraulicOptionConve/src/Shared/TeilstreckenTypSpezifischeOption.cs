/*
 * Option for one pipe-section type and medium, holding a Dämmung and an ambient temperature. The
 * ambient temperature is computed from TeilstreckenTyp on its first read and then cached. A later
 * change of TeilstreckenTyp therefore does not update it, so TeilstreckenTyp should be set before
 * DefaultUmgebungsTemperatur is read.
 */
using System;
using System.Diagnostics;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.OptionConverter.Shared
{
    [Serializable]
    [DebuggerDisplay("{Medium} {TeilstreckenTyp}")]
    public class TeilstreckenTypSpezifischeOption : ITeilstreckenTypSpezifischeOption
    {
        private Temperatur? _defaultUmgebungsTemperatur;
        private Dämmung _dämmung;

        public Dämmung Dämmung
        {
            get => _dämmung;
            set
            {
                if (Equals(value, _dämmung))
                {
                    return;
                }
                _dämmung = value;
            }
        }

        public Temperatur? DefaultUmgebungsTemperatur
        {
            // A null field is filled from GetDefaultUmgebungsTemperatur on read. A computed null
            // is not cached and is worked out again on every read.
            get => _defaultUmgebungsTemperatur ?? (_defaultUmgebungsTemperatur = GetDefaultUmgebungsTemperatur());
            set
            {
                // Assigning null clears the cache, so the next read returns the computed default
                // again.
                if (value.Equals(_defaultUmgebungsTemperatur))
                {
                    return;
                }
                _defaultUmgebungsTemperatur = value;
            }
        }

        private Temperatur? GetDefaultUmgebungsTemperatur()
        {
            int? temperatureInGradC = null;
            if (TeilstreckenTyp.IsTrinkwasser())
            {
                // Only the default value of the Trinkwasser subtype gets 15 °C; any other
                // Trinkwasser subtype yields null.
                if (TeilstreckenTyp.AsTrinkwasser() == default(Teilstrecken.TeilstreckenTyp.Trinkwasser))
                {
                    temperatureInGradC = 15;
                }
            }
            else if (TeilstreckenTyp.IsHeizung())
            {
                temperatureInGradC = 20;
            }
            else if (TeilstreckenTyp.IsAbwasser())
            {
                temperatureInGradC = 20;
            }
            else
            {
                // Any section type other than Trinkwasser, Heizung or Abwasser throws on the first
                // read of the default.
                throw new NotImplementedException();
            }
            return temperatureInGradC != null
                ? Temperatur.FromGradC(temperatureInGradC.Value)
                : (Temperatur?)null;
        }

        public Medium Medium { get; set; }
        public TeilstreckenTyp TeilstreckenTyp { get; set; }

        public TeilstreckenTypSpezifischeOption()
        {
            Dämmung = new Dämmung();
        }
    }
}
