/*
 * Supplies the default hydraulic design values for a wastewater section (flow velocity, minimum
 * slope and fill ratio), chosen from its flow regime and medium. Each value has a public overload
 * taking type, ventilation flag and medium, and one taking the combined
 * BelüftbarerAbwasserTeilstreckenTyp that only unpacks it. Initialize puts all three into an
 * AbwasserTeilstreckeOptionen, using the per-medium map to choose between the DIN table and the
 * fixed non-DIN defaults.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Extensions
{
    public static class DinBerechnungen
    {
        public static StrömungsGeschwindigkeit GetGeschwindigkeitNachDin(BelüftbarerAbwasserTeilstreckenTyp teilstreckenTyp)
        {
            return GetGeschwindigkeitNachDin(teilstreckenTyp.TeilstreckenTyp, teilstreckenTyp.IsBelüftet, teilstreckenTyp.Medium);
        }

        /// <summary>
        /// Pressure-drainage media bypass the table and get 0.5 m/s for every section type. Section
        /// types outside the four flow-regime cases yield StrömungsGeschwindigkeit.Zero as an
        /// ordinary return value, not an error.
        /// </summary>
        public static StrömungsGeschwindigkeit GetGeschwindigkeitNachDin(TeilstreckenTyp.Abwasser teilstreckenTyp, bool? istBelüftet, Medium medium)
        {
            if (medium.IstDruckentwässerungsMedium())
            {
                return StrömungsGeschwindigkeit.FromMeterProSec(0.5);
            }

            // The table goes by flow regime (the options' section types): collecting pipes run
            // "laufend", mixed water faster; connection pipes run in ("anlaufend").
            switch (teilstreckenTyp)
            {
                // The guarded mixed-water case must stay above the plain SchmutzwasserLaufend
                // case, so that mixed water in a collecting pipe gets 0.7 m/s instead of 0.5.
                case TeilstreckenTyp.Abwasser.SchmutzwasserLaufend when medium == Medium.Mischwasser:
                    return StrömungsGeschwindigkeit.FromMeterProSec(0.7);
                case TeilstreckenTyp.Abwasser.SchmutzwasserLaufend:
                case TeilstreckenTyp.Abwasser.RegenwasserLaufend:
                case TeilstreckenTyp.Abwasser.SchmutzwasserAnlaufend:
                case TeilstreckenTyp.Abwasser.RegenwasserAnlaufend:
                    return StrömungsGeschwindigkeit.FromMeterProSec(0.5);
                default:
                    return StrömungsGeschwindigkeit.Zero;
            }
        }

        private static Verhältnis GetMindestgefälleNachDin(BelüftbarerAbwasserTeilstreckenTyp teilstreckenTyp)
        {
            return GetMindestgefälleNachDin(teilstreckenTyp.TeilstreckenTyp, teilstreckenTyp.IsBelüftet, teilstreckenTyp.Medium);
        }

        /// <summary>
        /// Heat-transfer fluid returns 2 % for every section type. For run-in sections the
        /// ventilation flag decides: true gives 0.5 % and false gives 1 %. Null leaves the switch
        /// through break, so the result is Verhältnis.Zero, the same as for any unhandled section
        /// type.
        /// </summary>
        public static Verhältnis GetMindestgefälleNachDin(TeilstreckenTyp.Abwasser teilstreckenTyp, bool? istBelüftet, Medium medium)
        {
            if (medium == Medium.Wärmeträgerflüssigkeit)
            {
                return Verhältnis.FromProzent(2);
            }

            switch (teilstreckenTyp)
            {
                case TeilstreckenTyp.Abwasser.SchmutzwasserAnlaufend:
                case TeilstreckenTyp.Abwasser.RegenwasserAnlaufend:
                    if (istBelüftet == true)
                    {
                        return Verhältnis.FromProzent(0.5);
                    }
                    if (istBelüftet == false)
                    {
                        return Verhältnis.FromProzent(1);
                    }
                    break;
                case TeilstreckenTyp.Abwasser.SchmutzwasserLaufend:
                case TeilstreckenTyp.Abwasser.RegenwasserLaufend:
                    return Verhältnis.FromProzent(0.5);
            }

            return Verhältnis.Zero;
        }

        /// <summary>
        /// The non-DIN fallback slope is 1 % for every medium except heat-transfer fluid, which
        /// keeps the same 2 % as the DIN path.
        /// </summary>
        internal static Verhältnis GetDefaultMindestgefälleNichtNachDin(BelüftbarerAbwasserTeilstreckenTyp teilstreckenTyp)
        {
            return teilstreckenTyp.Medium != Medium.Wärmeträgerflüssigkeit ? Verhältnis.FromProzent(1) : Verhältnis.FromProzent(2);
        }

        private static Verhältnis GetFüllungsgradNachDin(BelüftbarerAbwasserTeilstreckenTyp teilstreckenTyp)
        {
            return GetFüllungsgradNachDin(teilstreckenTyp.TeilstreckenTyp, teilstreckenTyp.IsBelüftet, teilstreckenTyp.Medium);
        }

        /// <summary>
        /// Run-in sections get 0.5 regardless of medium. Collecting sections get 0.7 when the
        /// medium is mixed water, rainwater-compatible or heating water, and 0.5 for any other
        /// medium.
        /// </summary>
        public static Verhältnis GetFüllungsgradNachDin(TeilstreckenTyp.Abwasser teilstreckenTyp, bool? istBelüftet, Medium medium)
        {
            switch (teilstreckenTyp)
            {
                case TeilstreckenTyp.Abwasser.SchmutzwasserLaufend when medium == Medium.Mischwasser:
                    return new Verhältnis(0.7);
                case TeilstreckenTyp.Abwasser.SchmutzwasserAnlaufend:
                case TeilstreckenTyp.Abwasser.RegenwasserAnlaufend:
                    return new Verhältnis(0.5);
                case TeilstreckenTyp.Abwasser.SchmutzwasserLaufend:
                case TeilstreckenTyp.Abwasser.RegenwasserLaufend:
                    return new Verhältnis(medium.IstRegenwasserKompatiblesMedium() || medium == Medium.HeizungsWasser ? 0.7 : 0.5);
                default:
                    return Verhältnis.Zero;
            }
        }

        /// <summary>
        /// The map says per medium whether DIN applies, and a missing entry counts the same as
        /// false. Example: a pressure-drainage medium other than heat-transfer fluid with no entry
        /// gets 0.7 m/s and the 1 % fallback slope. With an entry of true it gets the table's 0.5
        /// m/s and the DIN slope for its section type.
        /// </summary>
        public static AbwasserTeilstreckeOptionen Initialize(BelüftbarerAbwasserTeilstreckenTyp teilstreckenTyp, IDictionary<Medium, bool> mediumNachDinBerechnen)
        {
            var mediumNorm = mediumNachDinBerechnen.TryGetValue(teilstreckenTyp.Medium, out var einstellung);
            var geschwindigkeit = !(mediumNorm && einstellung) && teilstreckenTyp.Medium.IstDruckentwässerungsMedium()
                                      ? StrömungsGeschwindigkeit.FromMeterProSec(0.7)
                                      : DinBerechnungen.GetGeschwindigkeitNachDin(teilstreckenTyp);
            // The fill ratio always comes from the table, whatever the map says.
            var füllungsGrad = DinBerechnungen.GetFüllungsgradNachDin(teilstreckenTyp);
            var mindestgefälle = mediumNorm && einstellung 
                                     ? DinBerechnungen.GetMindestgefälleNachDin(teilstreckenTyp)
                                     : DinBerechnungen.GetDefaultMindestgefälleNichtNachDin(teilstreckenTyp);

            return new AbwasserTeilstreckeOptionen(teilstreckenTyp, füllungsGrad, geschwindigkeit, mindestgefälle);
        }
    }
}
