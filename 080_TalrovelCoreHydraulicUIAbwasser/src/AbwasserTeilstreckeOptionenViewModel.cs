using System;
using System.Diagnostics;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;

namespace Talrovel.Core.Hydraulic.UI.Abwasser
{
    /// <summary>
    /// The editable slope, velocity and fill level of one section type, as the option converters
    /// fill and read it; the options editor row wraps it.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{TeilstreckenTyp}: {Gefälle.InProzent}cm/m, {Geschwindigkeit.InMeterProSec}m/s, {Füllungsgrad.Value}")]
    public class AbwasserTeilstreckeOptionenViewModel
    {
        public AbwasserTeilstreckeOptionenViewModel(BelüftbarerAbwasserTeilstreckenTyp teilstreckenTyp)
        {
            TeilstreckenTyp = teilstreckenTyp;
        }

        public Verhältnis Gefälle { get; set; }

        public StrömungsGeschwindigkeit Geschwindigkeit { get; set; }

        public Verhältnis Füllungsgrad { get; set; }

        public BelüftbarerAbwasserTeilstreckenTyp TeilstreckenTyp { get; set; }
    }
}
