/*
 * Turns the mutable per-section-type options into their immutable counterparts for the
 * calculation. The collection overload converts each entry through the single-entry overload and
 * adds the insulation standard id as a string.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Immutable = Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;

namespace Talrovel.Core.Hydraulic.OptionConverter.Shared
{
    public static class OptionenConverter
    {
        public static Immutable.TeilstreckenTypSpezifischeOptionen Convert(TeilstreckenTypSpezifischeOptionen opts)
        {
            // ToArray takes a snapshot, so later changes to opts.TeilstreckenTypen do not reach
            // the immutable object.
            return new Immutable.TeilstreckenTypSpezifischeOptionen(opts.TeilstreckenTypen.Select(Convert).ToArray(),
                                                                    opts.DämmOptionen.DämmNormId.ToString());
        }

        public static Immutable.TeilstreckenTypSpezifischeOption Convert(ITeilstreckenTypSpezifischeOption opts)
        {
            return new Immutable.TeilstreckenTypSpezifischeOption(opts.Dämmung.GetImDämmung(),
                                                                  opts.DefaultUmgebungsTemperatur,
                                                                  opts.Medium,
                                                                  opts.TeilstreckenTyp.ToFullString());
        }
    }
}
