/*
 * Default hydraulic targets for one wastewater section type: fill level, flow velocity and slope,
 * each stored unchanged. Allowed section kinds are enforced by
 * BelüftbarerAbwasserTeilstreckenTyp's constructor, not here.
 */
using System;
using System.Diagnostics;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable
{
    /// <summary>
    /// The debugger text labels the slope percentage as cm/m. Both agree, because a 1 % slope is a
    /// 1 cm drop per metre.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{TeilstreckenTyp.Medium}-{TeilstreckenTyp.ToString()}: {Gefälle.InProzent}cm/m, {Geschwindigkeit.InMeterProSec}m/s, {Füllungsgrad.Value}")]
    public class AbwasserTeilstreckeOptionen
    {
        public AbwasserTeilstreckeOptionen(BelüftbarerAbwasserTeilstreckenTyp teilstreckenTyp, Verhältnis füllungsgrad, StrömungsGeschwindigkeit geschwindigkeit, Verhältnis gefälle)
        {
            TeilstreckenTyp = teilstreckenTyp;
            Füllungsgrad    = füllungsgrad;
            Geschwindigkeit = geschwindigkeit;
            Gefälle         = gefälle;
        }

        public Verhältnis Gefälle { get; }

        public StrömungsGeschwindigkeit Geschwindigkeit { get; }

        public Verhältnis Füllungsgrad { get; }

        public BelüftbarerAbwasserTeilstreckenTyp TeilstreckenTyp { get; }
    }
}
