/*
 * Computes the maximum wastewater flow in a partly filled circular pipe with the Prandtl-Colebrook
 * relation, plus a separate Wyly-Eaton flow for a diameter. The Prandtl-Colebrook path goes in
 * order: fill ratio to fill height, then wetted perimeter and flow area, then hydraulic diameter,
 * then flow and velocity. Each step uses only earlier results and no state is shared.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.SchmutzwasserAbflussberechnung
{
    public static class MaxSchmutzwasserabflussCalculator
    {
        public static Volumenstrom BerechneMaximalenSchmutzwasserAbflussQmaxNachPrandtlColebrook(Durchmesser innendurchMesser, Verhältnis füllungsGrad, Verhältnis gefälle)
        {
            return BerechneSchmutzwasserAbflussErgebnisNachPrandtlColebrook(innendurchMesser, füllungsGrad, gefälle).Schmutzwasserabfluss;
        }

        public static SchmutzwasserAbflussErgebnis BerechneSchmutzwasserAbflussErgebnisNachPrandtlColebrook(Durchmesser innendurchMesser, Verhältnis füllungsGrad, Verhältnis gefälle)
        {
            // Only an exact zero slope is caught. It returns an all-zero result, because the
            // square-root velocity term would be zero and the friction term would divide by it.
            if (gefälle == Verhältnis.Zero)
            {
                return new SchmutzwasserAbflussErgebnis(Länge.Zero, Länge.Zero, Fläche.Zero, Durchmesser.Zero, Volumenstrom.Zero, StrömungsGeschwindigkeit.Zero);
            }

            var füllhöhe = BerechneFüllhöhe(innendurchMesser, füllungsGrad);
            var benetzterUmfang = BerechneBenetzterUmfang(innendurchMesser, füllhöhe);
            var durchströmteFläche = BerechneDurchströmteFläche(innendurchMesser, füllhöhe);
            var hydraulischerDurchmesser = BerechneHydraulischerDurchmesser(durchströmteFläche, benetzterUmfang);
            // Pipe roughness is not a parameter here. It always comes from
            // AbwasserTeilstrecke.BetrieblicheFreispiegelRohrRauheit.
            var maximalerAbwasserTrockenwetterAbfluss = BerechneZulässigenSchmutzwasserabfluss(durchströmteFläche, gefälle, hydraulischerDurchmesser, AbwasserTeilstrecke.BetrieblicheFreispiegelRohrRauheit);
            // Mean velocity is flow divided by wetted area. Flow is read in cubic metres per
            // second so both values are in SI units.
            var stroemungsgeschwindigkeit = StrömungsGeschwindigkeit.FromMeterProSec(maximalerAbwasserTrockenwetterAbfluss.InM3ProSec / durchströmteFläche.InM2);

            return new SchmutzwasserAbflussErgebnis(füllhöhe, benetzterUmfang, durchströmteFläche, hydraulischerDurchmesser, maximalerAbwasserTrockenwetterAbfluss, stroemungsgeschwindigkeit);
        }

        public static Volumenstrom BerechneRegenwasserAbflussWylyEatonGleichung(Durchmesser innendurchMesser)
        {
            // The saturation deficit and the precipitation depth are fixed, so the pipe diameter
            // is the only input.
            var sättigungsdefizit = Verhältnis.FromProzent(33);
            var niederschlag = Länge.FromMilliMeter(0.25);
            // The diameter is used in millimetres, and the resulting number is taken as litres per
            // second.
            var wert = 0.00025 * Math.Pow(niederschlag.InMilliMeter, -0.167) * Math.Pow(innendurchMesser.InMilliMeter, 2.667) * Math.Pow(sättigungsdefizit.Value, 1.667);
            return Volumenstrom.FromLtrProSek(wert);
        }

        private static Länge BerechneFüllhöhe(Durchmesser innendurchMesser, Verhältnis füllungsGrad)
        {
            // The fill ratio is read as a percentage of the inner diameter. For example, 200 mm at
            // 50 % gives 0.1 m.
            return Länge.FromMeter(innendurchMesser.InMeter * füllungsGrad.InProzent / 100.0);
        }

        private static Länge BerechneBenetzterUmfang(Durchmesser innendurchMesser, Länge füllhöhe)
        {
            // Acos gives the half central angle of the water surface, and the arc length D·θ is
            // the wetted perimeter. Half full gives an argument of 0, θ = π/2 and a perimeter of
            // πD/2.
            var acosValue = GetValidInputForAcos((innendurchMesser.InMeter - 2 * füllhöhe.InMeter) / innendurchMesser.InMeter);
            return Länge.FromMeter(innendurchMesser.InMeter * Math.Acos(acosValue));
        }

        // Utility function to limit the value between -1 and 1
        private static double GetValidInputForAcos(double acosValue)
        {
            if (acosValue < -1)
                acosValue = -1;
            else if (acosValue > 1)
                acosValue = 1;
            return acosValue;
        }

        private static Fläche BerechneDurchströmteFläche(Durchmesser innendurchMesser, Länge füllhöhe)
        {
            var acosValue = GetValidInputForAcos((innendurchMesser.InMeter - 2 * füllhöhe.InMeter) / innendurchMesser.InMeter);
            var winkel = Math.Acos(acosValue);
            var sinWert = Math.Sin(2 * winkel);
            // Circular segment area. At θ = π/2 the sine term is 0 and the area is πD²/8; at θ = π
            // it is πD²/4.
            double wert = innendurchMesser.InMeter * innendurchMesser.InMeter / 8.0 * (2 * winkel - sinWert);
            return Fläche.FromM2(wert);
        }

        private static Durchmesser BerechneHydraulischerDurchmesser(Fläche durchströmteFläche, Länge benetzterUmfang)
        {
            // For a half-filled pipe, 4·(πD²/8)/(πD/2) equals D.
            return Durchmesser.FromMeter(4 * durchströmteFläche.InM2 / benetzterUmfang.InMeter);
        }

        // nach Prandtl und Colebrook
        private static Volumenstrom BerechneZulässigenSchmutzwasserabfluss(Fläche durchströmteFläche, Verhältnis gefälle, Durchmesser hydraulischerDurchmesser, Länge rohrRauhigkeit)
        {
            var stroemungsgeschwindigkeit = Math.Sqrt(19.62 * gefälle.Value * hydraulischerDurchmesser.InMeter);
            var wert1 = 3.2880999999999995e-06 / (hydraulischerDurchmesser.InMeter * stroemungsgeschwindigkeit);
            var wert2 = rohrRauhigkeit.InMeter / (3.71 * hydraulischerDurchmesser.InMeter);
            // The sum is below 1 in normal cases, so the logarithm is negative and −2·acosWert
            // comes out positive.
            var acosWert = Math.Log10(wert1 + wert2);
            // The factor 1000 turns cubic metres per second into the litres that FromLtrProSek
            // expects.
            var volumenstrom = durchströmteFläche.InM2 * (-2 * acosWert * stroemungsgeschwindigkeit) * 1000.0;
            return Volumenstrom.FromLtrProSek(volumenstrom);
        }
    }
}
