/*
 * Holds the immutable result of a retention volume calculation. The constructor takes the throttle
 * outflow, return period, surcharge factor, provided volume, area details and rain intensities per
 * duration, and derives everything else in a fixed order. The area totals come first, because each
 * per-duration volume uses the effective area. It then computes one volume per rain duration and
 * takes the largest of them as the required minimum. Finally it subtracts that minimum from the
 * provided volume to give the reserve. The properties are get-only, so none of them change after
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Messages.Contracts;
using Talrovel.Common;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenrückhalteräume
{
    [Serializable]
    public class RegenrückhalteraumErgebnis
    {
        public Volumenstrom Drosselabfluss { get; }

        public int WiederkehrzeitInJahren { get; }

        public double ZuschlagsFaktor { get; }

        /// <summary>
        /// Das für Regenrückhaltungen erforderliche Volumen
        /// </summary>
        public Volumen RegenrückhalteVolumen { get; }

        public EntwässerungsflächenDetails[] FlächenDetails { get; }

        public Fläche FlächeGesamt { get; }

        public Fläche AbflusswirksameFläche { get; }

        public Verhältnis ResultierenderAbflussbeiwert { get; }

        /// <summary>
        /// Werte für unterschiedliche Regendauern
        /// </summary>
        public VrrrWert[] VrrrWerte { get; }

        /// <summary>
        /// Der größte Wert für erforderliches Regenrückhalteraum-Volumen (mindestens erforderliches Volumen)
        /// </summary>
        public VrrrWert VrrrMind { get; }

        /// <summary>
        /// Restliches Volumen nach Abzug Vrrr min
        /// </summary>
        public Volumen VolumenReserve { get; }

        public RegenrückhalteraumErgebnis(Volumenstrom drosselabfluss, int wiederkehrzeitInJahren, double zuschlagsFaktor, Volumen regenrückhalteVolumen, IEnumerable<EntwässerungsflächenDetails> flächenDetails, IEnumerable<RegenspendeVonRegendauer> regenspendenVonRegendauer)
        {
            Drosselabfluss = drosselabfluss;
            WiederkehrzeitInJahren = wiederkehrzeitInJahren;
            ZuschlagsFaktor = zuschlagsFaktor;
            RegenrückhalteVolumen = regenrückhalteVolumen;
            // Materialises the input once, so the two sums and later readers work on the same
            // array instead of enumerating the source again.
            FlächenDetails = flächenDetails.ToArray();
            FlächeGesamt = FlächenDetails.Sum(fd => fd.Fläche);
            AbflusswirksameFläche = FlächenDetails.Sum(fd => fd.AbflusswirksameFläche);
            // The coefficient is the effective area divided by the total area in square metres;
            // for example, 600 m² out of 1000 m² gives 0.6.
            ResultierenderAbflussbeiwert = new Verhältnis(AbflusswirksameFläche.InM2 / FlächeGesamt.InM2);

            // Must run after Drosselabfluss, ZuschlagsFaktor and AbflusswirksameFläche are
            // assigned, because ToArray evaluates BerechneVrrWert immediately and each call reads
            // those properties. The results keep the input order.
            VrrrWerte = regenspendenVonRegendauer
                .Select(BerechneVrrWert)
                .ToArray();

            // ErmittleMindestVrrWert calls First(), so an empty sequence of rain intensities makes
            // this constructor throw InvalidOperationException.
            VrrrMind = ErmittleMindestVrrWert();
            // For example, 120 m³ provided and 95 m³ required gives a reserve of 25 m³.
            VolumenReserve = RegenrückhalteVolumen - VrrrMind.Vrrr;
        }

        /// <summary>
        /// Runs the static formula for one duration and pairs the volume with that duration and its
        /// rain intensity.
        /// </summary>
        private VrrrWert BerechneVrrWert(RegenspendeVonRegendauer regenspendeVonRegendauer)
        {
            var vrr = BerechneVrrWert(Drosselabfluss, ZuschlagsFaktor, AbflusswirksameFläche, regenspendeVonRegendauer.DauerInMinuten, regenspendeVonRegendauer.RegenSpende);

            return new VrrrWert(regenspendeVonRegendauer.DauerInMinuten, regenspendeVonRegendauer.RegenSpende, vrr);
        }

        internal static Volumen BerechneVrrWert(Volumenstrom drosselAbfluss, double zuschlagFaktor, Fläche abflusswirksameFläche, int dauerInMinuten, Regenspende regenSpende)
        {
            // Computes (Au·r/10000 − QDr)·D·fz·0.06. Dividing by 10000 turns m²·l/(s·ha) into l/s,
            // and the factor 0.06 turns l/s times minutes into m³. For example, 5000 m² at 100
            // l/(s·ha) gives 50 l/s; with a throttle of 10 l/s, 15 minutes and fz = 1.2, the
            // result is 40·15·1.2·0.06 = 43.2 m³.
            double vrrrWertInM3 = (abflusswirksameFläche.InM2 * regenSpende.InLtrProSekHa / 10000.0) * dauerInMinuten * zuschlagFaktor * 0.06 - dauerInMinuten * zuschlagFaktor * drosselAbfluss.InLtrProSek * 0.06;

            // When the throttle outflow exceeds the inflow the difference is negative, and the
            // volume is clamped to zero.
            if (vrrrWertInM3 < 0)
            {
                vrrrWertInM3 = 0;
            }

            return Volumen.FromM3(vrrrWertInM3);
        }

        /// <summary>
        /// Finds the entry with the largest Vrrr in a linear scan. Because the comparison is
        /// strict, the earliest entry wins a tie.
        /// </summary>
        private VrrrWert ErmittleMindestVrrWert()
        {
            var mind = VrrrWerte.First();

            // ReSharper disable once LoopCanBeConvertedToQuery - wegen Übersichtlichkeit
            foreach (var wert in VrrrWerte.Skip(1))
            {
                if (wert.Vrrr > mind.Vrrr)
                {
                    mind = wert;
                }
            }

            return mind;
        }

        /// <summary>
        /// Builds a diagnostic summary. Quantities are formatted through the shared globalizers,
        /// and the two plain numbers use F2 in the current culture.
        /// </summary>
        public override string ToString()
        {
            return "RegenrückhalteraumErgebnis: QDr=" + global::Talrovel.Common.DomainTypes.Globalization.VolumenstromLsGlobalizer.Global.GetDisplayString(Drosselabfluss) + ", "
                + "fz=" + string.Format("{0:F2}", ZuschlagsFaktor) + ", "
                + "Ages=" + global::Talrovel.Common.DomainTypes.Globalization.FlächeM2Globalizer.Global.GetDisplayString(FlächeGesamt) + ", "
                + "Au=" + global::Talrovel.Common.DomainTypes.Globalization.FlächeM2Globalizer.Global.GetDisplayString(AbflusswirksameFläche) + ", "
                + "Cm=" + string.Format("{0:F2}", ResultierenderAbflussbeiwert.Value) + ", "
                + "Vrrr min=" + global::Talrovel.Common.DomainTypes.Globalization.VolumenM3Globalizer.Global.GetDisplayString(VrrrMind.Vrrr) + ", "
                + "Vorg. Raum= " + global::Talrovel.Common.DomainTypes.Globalization.VolumenM3Globalizer.Global.GetDisplayString(RegenrückhalteVolumen) + ", "
                + "Reserve=" + global::Talrovel.Common.DomainTypes.Globalization.VolumenM3Globalizer.Global.GetDisplayString(VolumenReserve);
        }
    }
}
