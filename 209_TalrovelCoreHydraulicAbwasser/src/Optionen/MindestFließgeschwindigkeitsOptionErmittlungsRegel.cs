/*
 * Determines the minimum flow velocity for a drainage section. It reads the section type to be
 * dimensioned, the ventilation flag, any configured option velocity and the DIN value. For
 * accepted types it starts from a base value and raises it to the configured option when that is
 * higher. The base is either the DIN value or a fixed outdoor value.
 * CanHaveMindestFließgeschwindigkeit rejects the type cases that make
 * GetMindestFließgeschwindigkeit throw, so callers should test it first.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System;

namespace Talrovel.Core.Hydraulic.Abwasser.Optionen
{
    public class MindestFließgeschwindigkeitsOptionErmittlungsRegel
    {
        private readonly AbwasserTeilstreckenOptionen _abwasserTeilstreckenOptions;
        /// <summary>
        /// Fixed outdoor minimum. It replaces the DIN value rather than being compared with it, so
        /// a DIN value of 0.8 m/s outdoors still becomes 0.7 m/s.
        /// </summary>
        private readonly StrömungsGeschwindigkeit _mindestfließGeschwindigkeitAußen = StrömungsGeschwindigkeit.FromMeterProSec(0.7);

        public MindestFließgeschwindigkeitsOptionErmittlungsRegel(AbwasserTeilstreckenOptionen abwasserTeilstreckenOptions)
        {
            _abwasserTeilstreckenOptions = abwasserTeilstreckenOptions;
        }

        public StrömungsGeschwindigkeit GetMindestFließgeschwindigkeit(AbwasserTeilstrecke teilstrecke)
        {
            var teilstreckenTyp = teilstrecke.ErmittleZuDimensionierendenTeilstreckenTyp();
            var belüftet = teilstrecke.AuslegungsFall.GetAbwasserDaten().IstBelüftet;
            // The result is null when no matching option exists or the option has no velocity;
            // only the base value then applies.
            var mindestfließGeschwindigkeitOption = teilstrecke.TryGetAbwasserTeilstreckeOptions(_abwasserTeilstreckenOptions)?.Geschwindigkeit;
            // The DIN value is computed before the switch, even for types that end in an
            // exception.
            var mindestFließgeschwindigkeitNachDin = DinBerechnungen.GetGeschwindigkeitNachDin(teilstreckenTyp, belüftet, teilstrecke.Medium);
            switch (teilstreckenTyp)
            {
                case TeilstreckenTyp.Abwasser.Grundleitung:
                case TeilstreckenTyp.Abwasser.Kanal:
                case TeilstreckenTyp.Abwasser.Sammelleitung:
                case TeilstreckenTyp.Abwasser.Sammelanschlussleitung:
                case TeilstreckenTyp.Abwasser.Fallleitung:
                    return GetMindestFließgeschwindigkeitFürGrundUndKanalleitung(teilstrecke, mindestfließGeschwindigkeitOption, mindestFließgeschwindigkeitNachDin);
                // A single connection pipe is allowed only for rainwater-compatible media.
                // Otherwise it falls through to the throwing case below, so the order of these
                // cases matters.
                case TeilstreckenTyp.Abwasser.Einzelanschlussleitung when teilstrecke.Medium.IstRegenwasserKompatiblesMedium():
                    return GetMindestFließgeschwindigkeitFürGrundUndKanalleitung(teilstrecke, mindestfließGeschwindigkeitOption, mindestFließgeschwindigkeitNachDin);
                case TeilstreckenTyp.Abwasser.Einzelanschlussleitung:
                case TeilstreckenTyp.Abwasser.Druckrohr:
                    throw new InvalidOperationException($@"'{nameof(GetMindestFließgeschwindigkeit)}': eine Rechnung mit der Mindestfließgeschwindigkeit ist für den Teilstreckentyp '{teilstreckenTyp}' nicht vorgesehen.");
                // Any type not listed above, including one outside the drainage types, ends here.
                default:
                    throw new NotImplementedException($@"'{nameof(GetMindestFließgeschwindigkeit)}': Unerwarteter Teilstreckentyp: {teilstreckenTyp}");
            }
        }

        public bool CanHaveMindestFließgeschwindigkeit(Teilstrecke teilstrecke)
        {
            // Vacuum sections are rejected before their type is inspected at all.
            if (teilstrecke.Medium == Medium.Vakuumwasser)
            {
                return false;
            }

            if (!teilstrecke.Merkmale.TeilstreckenTyp.HasValue)
            {
                return false;
            }

            var teilstreckenTyp = teilstrecke.ErmittleZuDimensionierendenTeilstreckenTyp();
            // Only collecting section types pass; every other type is rejected before the
            // single-pipe and pressure-pipe rules are checked.
            if (!TeilstreckenTyp.IstAbwasserSammelTeilstreckenTyp(teilstreckenTyp))
            {
                return false;
            }

            // Must come before the general single connection pipe exclusion below.
            if (teilstreckenTyp == TeilstreckenTyp.Abwasser.Einzelanschlussleitung && teilstrecke.Medium.IstRegenwasserKompatiblesMedium())
            {
                return true;
            }

            if (teilstreckenTyp == TeilstreckenTyp.Abwasser.Einzelanschlussleitung
                || teilstreckenTyp == TeilstreckenTyp.Abwasser.Druckrohr)
            {
                return false;
            }

            return true;
        }

        private StrömungsGeschwindigkeit GetMindestFließgeschwindigkeitFürGrundUndKanalleitung(
            AbwasserTeilstrecke teilstrecke,
            StrömungsGeschwindigkeit? optionenMindestFließgeschwindigkeit,
            StrömungsGeschwindigkeit mindestFließgeschwindigkeitNachDin)
        {
            StrömungsGeschwindigkeit mindestFließgeschwindigkeit;
            // For pressure drainage sections the outdoor flag is ignored and the DIN value is
            // always the base.
            if (teilstrecke is DruckentwässerungsTeilstrecke)
            {
                mindestFließgeschwindigkeit = mindestFließgeschwindigkeitNachDin;
            }
            else
            {
                var abwasserDaten = teilstrecke.AuslegungsFall.GetAbwasserDaten();
                mindestFließgeschwindigkeit = abwasserDaten.IstAußerhalbVonGebäudenOderKanalleitung
                    ? this._mindestfließGeschwindigkeitAußen
                    : mindestFließgeschwindigkeitNachDin;
            }

            // The option can only raise the base, never lower it. With a base of 0.5 m/s, an
            // option of 0.6 gives 0.6, while an option of 0.4 keeps 0.5.
            if (optionenMindestFließgeschwindigkeit.HasValue && optionenMindestFließgeschwindigkeit.Value > mindestFließgeschwindigkeit)
            {
                mindestFließgeschwindigkeit = optionenMindestFließgeschwindigkeit.Value;
            }

            return mindestFließgeschwindigkeit;
        }
    }
}
