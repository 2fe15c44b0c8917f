/*
 * Holds the mass flows and temperatures of one pipe section for heating and for central and
 * decentral TWE, each also in a Vorrang variant, and derives mixed temperature, demand flow and
 * design flow from them. An instance is built either from explicit values or by aggregating an
 * array of other instances, summing flows and mixing temperatures through Fluidstrom sums. The
 * simultaneity factors scale only the decentral TWE flows, and the optional producer ratio caps
 * the design flow. All stored values are fixed at construction, and the derived properties are
 * recomputed on every read.
 */
using System;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;

namespace Talrovel.Core.Hydraulic.Heizung.Ergebnisse
{
    [Serializable]
    public class TeilstreckenMassenströme
    {
        /// <summary>
        /// Both other constructors chain here, so a null fluid throws ArgumentNullException on
        /// every construction path.
        /// </summary>
        public TeilstreckenMassenströme(IFluid fluid)
        {
            Fluid = fluid ?? throw new ArgumentNullException(nameof(fluid));
        }

        public TeilstreckenMassenströme(IFluid fluid, Massenstrom massenstromHeizung, Massenstrom massenstromTweZentral, Massenstrom massenstromTweZentralVorrang, Massenstrom massenstromTweDezentral, Massenstrom massenstromTweDezentralVorrang, Temperatur temperaturHeizung, Temperatur temperaturTweZentral, Temperatur temperaturTweZentralVorrang, Temperatur temperaturTweDezentral, Temperatur temperaturTweDezentralVorrang, double gleichzeitigkeitsFaktor, double gleichzeitigkeitsFaktorVorrang, Verhältnis? verhältnisErzeugerZuSummeBedarfsLeistung)
            : this(fluid)
        {
            MassenstromHeizung = massenstromHeizung;
            MassenstromTweZentral = massenstromTweZentral;
            MassenstromTweZentralVorrang = massenstromTweZentralVorrang;
            MassenstromTweDezentral = massenstromTweDezentral;
            MassenstromTweDezentralVorrang = massenstromTweDezentralVorrang;
            TemperaturHeizung = temperaturHeizung;
            TemperaturTweZentral = temperaturTweZentral;
            TemperaturTweZentralVorrang = temperaturTweZentralVorrang;
            TemperaturTweDezentral = temperaturTweDezentral;
            TemperaturTweDezentralVorrang = temperaturTweDezentralVorrang;
            GleichzeitigkeitsFaktor = gleichzeitigkeitsFaktor;
            GleichzeitigkeitsFaktorVorrang = gleichzeitigkeitsFaktorVorrang;
            // Must run after the flows and factors above are assigned, because
            // SummeBedarfMassenstrom reads them. A null ratio leaves the producer flow null; for
            // example, a demand of 4 kg/min and a ratio of 0.8 give 3.2 kg/min.
            MassenstromErzeuger = verhältnisErzeugerZuSummeBedarfsLeistung is null ? (Massenstrom?) null : SummeBedarfMassenstrom * verhältnisErzeugerZuSummeBedarfsLeistung.Value.Value;
        }

        /// <summary>
        /// Aggregates child sections by kind, while the simultaneity factors and producer ratio
        /// come from the arguments rather than from the children.
        /// </summary>
        public TeilstreckenMassenströme(IFluid fluid, TeilstreckenMassenströme[] daten, double gleichzeitigkeitsFaktor, double gleichzeitigkeitsFaktorVorrang, Verhältnis? verhältnisErzeugerZuSummeBedarfsLeistung)
            : this(fluid)
        {
            MassenstromHeizung = daten.Sum(d => d.MassenstromHeizung);
            MassenstromTweDezentral = daten.Sum(d => d.MassenstromTweDezentral);
            MassenstromTweDezentralVorrang = daten.Sum(d => d.MassenstromTweDezentralVorrang);
            MassenstromTweZentral = daten.Sum(d => d.MassenstromTweZentral);
            MassenstromTweZentralVorrang = daten.Sum(d => d.MassenstromTweZentralVorrang);
            // Each temperature is read from the sum of Fluidstrom values built from each child's
            // flow and temperature, so it is a mix over the children rather than an added-up
            // temperature.
            TemperaturHeizung = daten.Sum(d => new Fluidstrom(fluid, d.MassenstromHeizung, d.TemperaturHeizung)).Temperatur;
            TemperaturTweDezentral = daten.Sum(d => new Fluidstrom(fluid, d.MassenstromTweDezentral, d.TemperaturTweDezentral)).Temperatur;
            TemperaturTweDezentralVorrang = daten.Sum(d => new Fluidstrom(fluid, d.MassenstromTweDezentralVorrang, d.TemperaturTweDezentralVorrang)).Temperatur;
            TemperaturTweZentral = daten.Sum(d => new Fluidstrom(fluid, d.MassenstromTweZentral, d.TemperaturTweZentral)).Temperatur;
            TemperaturTweZentralVorrang = daten.Sum(d => new Fluidstrom(fluid, d.MassenstromTweZentralVorrang, d.TemperaturTweZentralVorrang)).Temperatur;
            GleichzeitigkeitsFaktor = gleichzeitigkeitsFaktor;
            GleichzeitigkeitsFaktorVorrang = gleichzeitigkeitsFaktorVorrang;
            // Same derivation as in the other constructor, placed after the summed flows are set.
            MassenstromErzeuger = verhältnisErzeugerZuSummeBedarfsLeistung is null ? (Massenstrom?) null : SummeBedarfMassenstrom * verhältnisErzeugerZuSummeBedarfsLeistung.Value.Value;
        }

        public IFluid Fluid { get; }
        public double GleichzeitigkeitsFaktor { get; }
        public double GleichzeitigkeitsFaktorVorrang { get; }

        public Massenstrom MassenstromHeizung { get; }
        public Massenstrom MassenstromTweZentral { get; }
        public Massenstrom MassenstromTweZentralVorrang { get; }
        public Massenstrom MassenstromTweDezentral { get; }
        public Massenstrom MassenstromTweDezentralVorrang { get; }
        /// <summary>
        /// Only the decentral TWE flows are scaled by a simultaneity factor; heating and central
        /// flows enter every sum unscaled.
        /// </summary>
        public Massenstrom MassenstromTweDezentralMitGleichzeitigkeit => MassenstromTweDezentral * GleichzeitigkeitsFaktor;
        public Massenstrom MassenstromTweDezentralVorrangMitGleichzeitigkeit => MassenstromTweDezentralVorrang * GleichzeitigkeitsFaktorVorrang;
        public Massenstrom? MassenstromErzeuger { get; }

        public Temperatur TemperaturHeizung { get; }
        public Temperatur TemperaturTweZentral { get; }
        public Temperatur TemperaturTweZentralVorrang { get; }
        public Temperatur TemperaturTweDezentral { get; }
        public Temperatur TemperaturTweDezentralVorrang { get; }

        public Temperatur MischTemperatur
        {
            get
            {
                // If the central priority flow alone exceeds the combined normal flow, its
                // temperature is returned unmixed. For example, heating 2, central 1 and decentral
                // 4 kg/min at factor 0.5 give 5, so a central priority flow of 6 returns
                // TemperaturTweZentralVorrang.
                if (MassenstromTweZentralVorrang > MassenstromHeizung + MassenstromTweZentral + MassenstromTweDezentralMitGleichzeitigkeit)
                {
                    return TemperaturTweZentralVorrang;
                }

                // Reached only when the central case did not apply; the decentral priority flow is
                // compared here without its simultaneity factor.
                if (MassenstromTweDezentralVorrang > MassenstromHeizung + MassenstromTweZentral + MassenstromTweDezentralMitGleichzeitigkeit)
                {
                    return TemperaturTweDezentralVorrang;
                }

                // Otherwise the priority flows are left out and only the three normal flows are
                // mixed.
                var summe = new Fluidstrom(Fluid, MassenstromHeizung, TemperaturHeizung) +
                               new Fluidstrom(Fluid, MassenstromTweZentral, TemperaturTweZentral) +
                               new Fluidstrom(Fluid, MassenstromTweDezentralMitGleichzeitigkeit, TemperaturTweDezentral);
                return summe.Temperatur;
            }
        }

        /// <summary>
        /// With no producer flow the demand is used; otherwise the smaller of the two in kg/h, so a
        /// demand of 400 and a producer flow of 300 give 300.
        /// </summary>
        public Massenstrom BerechnungsMassenstrom => MassenstromErzeuger is null
                                                           ? SummeBedarfMassenstrom
                                                           : Massenstrom.FromKgProH(Math.Min(MassenstromErzeuger.Value.InKgProH, SummeBedarfMassenstrom.InKgProH));

        public Massenstrom SummeVorrangMassenstrom => MassenstromTweZentralVorrang + MassenstromTweDezentralVorrangMitGleichzeitigkeit;

        /// <summary>
        /// Takes the larger of the normal flow sum and the priority sum instead of adding them, so
        /// 5 kg/min normal and 6 kg/min priority give 6.
        /// </summary>
        public Massenstrom SummeBedarfMassenstrom =>
            Massenstrom.FromKgProMin(Math.Max(MassenstromTweZentral.InKgProMin + MassenstromHeizung.InKgProMin + MassenstromTweDezentralMitGleichzeitigkeit.InKgProMin, SummeVorrangMassenstrom.InKgProMin));
    }
}
