/*
 * Scores one pump product at one level against a required operating point; the selection keeps the
 * lowest cost. The penalty constants differ by orders of magnitude, so a failed hard criterion
 * (1e9) or a regulated pump below its bottom curve (1e7) outweighs the finer terms. Those finer
 * terms cover where the soll flow lies within the maximum flow, how far a fixed-speed operating
 * point deviates, and how far the soll pressure is from a mid-range pressure. A level that cannot
 * reach the soll point returns early.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Material.TechnicalData.Extensions;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Lorrivan.Simulation.Network.PressureLoss;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
    public class PumpenProduktKostenErmittlungsRegel
    {
        public const double PumpenAusschlussKosten = 1000000000;

        public const double PumpenUnterAnlagenBetriebspunktKosten = 10000000;

        public const double DrittelRegelDefaultKosten = 100;

        public const double EinstellbarerBetriebspunktKosten = 10;

        public const double PumpenPufferKosten = 1;

        public double ErmittleKosten(Pumpe pumpe, BetriebsPunkt sollbetriebsPunkt, IPumpBase pumpBase, IPumpLevel eingestellterLevel, bool istGeregeltePumpe, bool berücksichtigeDrittelRegelBeiPumpenAuslegung, Func<Pumpe, BetriebsPunkt, RohrNetzKennlinie> createRohrnetzKennlinie, bool geregeltePumpenUnterhalbKennlinieErlauben)
        {

            var drittelRegelKosten = berücksichtigeDrittelRegelBeiPumpenAuslegung ? DrittelRegelDefaultKosten : 1;

            Volumenstrom volumenstrom = Volumenstrom.FromLtrProH(eingestellterLevel.MaxVolumenstrom);

            // Each shortfall adds its relative size times 100. For example, a soll flow of 1000
            // l/h against an 800 l/h maximum adds 20, giving 1000000020, so among failing levels
            // the smallest shortfall wins.
            if (eingestellterLevel.GetDruckVerlust(sollbetriebsPunkt.Volumenstrom) < sollbetriebsPunkt.DruckVerlust || volumenstrom < sollbetriebsPunkt.Volumenstrom)
            {
                var ausschlussKosten = PumpenAusschlussKosten;
                if (volumenstrom < sollbetriebsPunkt.Volumenstrom)
                {
                    ausschlussKosten += DrittelRegelDefaultKosten * (sollbetriebsPunkt.Volumenstrom - volumenstrom).InLtrProH / sollbetriebsPunkt.Volumenstrom.InLtrProH;
                }

                if (eingestellterLevel.GetDruckVerlust(sollbetriebsPunkt.Volumenstrom) < sollbetriebsPunkt.DruckVerlust)
                {
                    ausschlussKosten += DrittelRegelDefaultKosten * ((sollbetriebsPunkt.DruckVerlust - eingestellterLevel.GetDruckVerlust(sollbetriebsPunkt.Volumenstrom)).InHPa / sollbetriebsPunkt.DruckVerlust.InHPa);
                }

                return ausschlussKosten;
            }

            var maximalLevel = pumpBase.MaxLevel;
            Volumenstrom maximalVolumenstrom = Volumenstrom.FromLtrProH(maximalLevel.MaxVolumenstrom);
            var kosten = BerechneDrittelRegelKosten(sollbetriebsPunkt.Volumenstrom, maximalVolumenstrom, drittelRegelKosten);

            var rohrnetzkennlinie = createRohrnetzKennlinie(pumpe, sollbetriebsPunkt);
            DatenReihe<Volumenstrom, DruckVerlust> gesetzteBottomCurve = null;

            if (istGeregeltePumpe)
            {
                gesetzteBottomCurve = pumpBase.TryCreateBottomCurve(eingestellterLevel);
                // A soll flow beyond the bottom curve's range adds the exclusion cost. A soll
                // pressure below the curve adds 1e7 when allowed, otherwise the exclusion cost,
                // and neither case returns early.
                if (sollbetriebsPunkt.Volumenstrom.InLtrProH > gesetzteBottomCurve.XMax.InLtrProH)
                {
                    kosten += PumpenAusschlussKosten;
                }
                else
                {
                    var bottomCurveDruck = gesetzteBottomCurve.ErzeugendeFunktion(sollbetriebsPunkt.Volumenstrom);
                    if (sollbetriebsPunkt.DruckVerlust < bottomCurveDruck)
                    {
                        kosten += geregeltePumpenUnterhalbKennlinieErlauben ? PumpenUnterAnlagenBetriebspunktKosten : PumpenAusschlussKosten;
                    }
                }
            }

            if (!istGeregeltePumpe)
            {
                // Intersects the network curve with the level curve between zero and the level's
                // largest data-point flow, then takes the relative deviation from the soll
                // pressure. For example, 330 hPa against 300 hPa gives 0.1, adding 1.
                var abweichung = (rohrnetzkennlinie.BerechneAnlagenBetriebspunkt(eingestellterLevel.GetDruckVerlust, Volumenstrom.Zero,
                    Volumenstrom.FromLtrProH(eingestellterLevel.DataPoints.Max(v => v.Volumenstrom))).DruckVerlust.InHPa -
                                  sollbetriebsPunkt.DruckVerlust.InHPa) / sollbetriebsPunkt.DruckVerlust.InHPa;
                kosten += abweichung * EinstellbarerBetriebspunktKosten;
            }


            // vierteLevelMitte is half of maximalVolumenstrom. For a fixed-speed pump with 400 hPa
            // there, the reference is 200 hPa, and a soll of 300 hPa adds |200 − 300| / 200 = 0.5.
            var vierteLevelMitte = maximalVolumenstrom / 2;
            DruckVerlust drittelLevelMitteDruck;
            if (gesetzteBottomCurve != null)
            {
                drittelLevelMitteDruck = (maximalLevel.GetDruckVerlust(vierteLevelMitte) + gesetzteBottomCurve.ErzeugendeFunktion(vierteLevelMitte)) / 2;
            }
            else
            {
                drittelLevelMitteDruck = maximalLevel.GetDruckVerlust(vierteLevelMitte) / 2;
            }
            var abweichungZwischenDiffAberMitte = Math.Abs(drittelLevelMitteDruck.InHPa - sollbetriebsPunkt.DruckVerlust.InHPa) / drittelLevelMitteDruck.InHPa;
            kosten += abweichungZwischenDiffAberMitte * PumpenPufferKosten;
            return kosten;
        }

        private double BerechneDrittelRegelKosten(Volumenstrom volumenstrom, Volumenstrom maximalVolumenstrom, double drittelRegelKosten)
        {
            // Computes 400·q·(Q−q)/Q², which is 100 at q = Q/2 and 0 at either end, so the
            // multiplier goes from 1 at the ends to 0 in the middle. For example, Q = 2000 and q =
            // 500 give 75, a multiplier of 0.25 and a cost of 25.
            var multiplikation = -400 / (maximalVolumenstrom.InLtrProH * maximalVolumenstrom.InLtrProH) * volumenstrom.InLtrProH * (volumenstrom.InLtrProH - maximalVolumenstrom.InLtrProH);
            var multiplikator = (DrittelRegelDefaultKosten - multiplikation) / DrittelRegelDefaultKosten;
            return drittelRegelKosten * multiplikator;
        }
    }
}
