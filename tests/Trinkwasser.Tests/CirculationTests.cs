using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Moq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung;
using Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services;
using Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services.Physik;
using Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services.Physik.HydraulischerAbgleich;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Xunit;

namespace Trinkwasser.Tests
{
    /// <summary>
    /// A small circulation loop of bare copper pipe 28 x 1 mm in a 20 °C room: 20 m and 10 m of supply, 30 m of
    /// return. The circulation design sums the heat losses of the supply (DIN 1988-300) and turns them into the
    /// circulation flow that the heater's spread allows.
    /// </summary>
    public class CirculationTests
    {
        private static TrinkwasserTeilstrecke Leitung(Medium medium, double längeInMeter, double wasserInGradC, double raumInGradC)
        {
            var teilstrecke = new TrinkwasserTeilstrecke(new Einbauteil[0], medium, null, null, null, null, null)
            {
                Rohr = new Rohr
                {
                    Innendurchmesser = Durchmesser.FromMilliMeter(26), Aussendurchmesser = Durchmesser.FromMilliMeter(28), Nennweite = 25,
                    WanddickeRohr = Länge.FromMilliMeter(1), MittlereWärmeleitfähigkeitRohr = Kupfer.Wärmeleitfähigkeit
                },
                DefaultUmgebungsTemperatur = Temperatur.FromGradC(raumInGradC),
                AuslegungsTemperatur = Temperatur.FromGradC(wasserInGradC)
            };
            teilstrecke.Merkmale.FestgelegteLänge = Länge.FromMeter(längeInMeter);
            return teilstrecke;
        }

        private static TrinkwasserZirkulationsKreis Kreis(TrinkwasserTeilstrecke[] vorlauf, TrinkwasserTeilstrecke[] rücklauf)
        {
            var rücklaufFließweg = new TrinkwasserZirkulationsRücklaufFließweg(new Fließweg(rücklauf, "ZK 1"));
            return new TrinkwasserZirkulationsKreis(vorlauf, new FluidTeilstrecke[0], rücklauf, rücklaufFließweg);
        }

        private static ZirkulationsVerlusteBerechnungsRegelNachDin Verlustregel() =>
            new ZirkulationsVerlusteBerechnungsRegelNachDin(new WärmeVerlusteBerechnungsService());

        [Fact]
        public void The_heat_losses_of_the_hot_water_supply_give_the_circulation_flow()
        {
            var vorlauf1 = Leitung(Medium.PWH, 20, 60, 20);
            var vorlauf2 = Leitung(Medium.PWH, 10, 60, 20);
            var rücklauf = Leitung(Medium.PWH_C, 30, 55, 20);
            var kreis = Kreis(new[] { vorlauf1, vorlauf2 }, new[] { rücklauf });

            var verluste = Verlustregel().BerechneZirkulationsKreisVerluste(new[] { kreis }, BetriebsFall.PwhZirkulation, new Dictionary<FluidTeilstrecke, Leistung>());

            // Only the supply counts, each section once, and each keeps its share as a result of the circulation case.
            var anteil1 = vorlauf1.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.PwhZirkulation).GetErgebnis<WärmeVerlustFürZirkulationsAuslegungNachDin>().WärmeVerlust;
            var anteil2 = vorlauf2.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.PwhZirkulation).GetErgebnis<WärmeVerlustFürZirkulationsAuslegungNachDin>().WärmeVerlust;
            Assert.Equal(verluste.InWatt, anteil1.InWatt + anteil2.InWatt, 6);
            Assert.Equal(2 * anteil2.InWatt, anteil1.InWatt, 6);
            Assert.False(rücklauf.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.PwhZirkulation).TryGetErgebnis<WärmeVerlustFürZirkulationsAuslegungNachDin>(out _));
            // A bare 28 mm copper pipe at 40 K above the room loses some 30 to 60 W per metre.
            Assert.InRange(verluste.InWatt / 30, 30, 60);

            var volumenstrom = new ZirkulationsVolumenstromErmittlungsRegel().BerechneGesamtVolumenstrom(
                kreis.Vorlauf, kreis.Rücklauf, TemperaturDifferenz.FromKelvin(5), Temperatur.FromGradC(60), verluste, false, false);

            // The supply may cool by half the spread times supply over return length (at most 3 K): 2.5 K here,
            // so V = Q / (rho c 2.5 K) with water at about 59 °C: some 370 l/h for the 1056 W of this loop.
            var erwartetInM3ProSec = verluste.InWatt / (983.5 * 4185 * 2.5);
            Assert.InRange(volumenstrom.InLtrProH, 0.99 * erwartetInM3ProSec * 3.6e6, 1.01 * erwartetInM3ProSec * 3.6e6);
        }

        [Fact]
        public void A_circulated_section_cools_by_its_heat_loss_over_its_flow()
        {
            var vorlauf = Leitung(Medium.PWH, 20, 60, 20);
            var daten = vorlauf.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.PwhZirkulation).GetTrinkwasserDaten();
            // A new flow clears both temperatures, so the flow comes first.
            daten.Volumenstrom = Volumenstrom.FromLtrProH(200);
            daten.EingangsTemperatur = Temperatur.FromGradC(60);

            new TeilstreckenTemperaturBerechnungsRegel(new WärmeVerlusteBerechnungsService())
                .BerechneUndSetzeTeilstreckenWärmeVerlustUndAusgangsTemperatur(vorlauf, null, BetriebsFall.PwhZirkulation);

            var wärmeverlust = vorlauf.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.PwhZirkulation).GetErgebnis<WärmeVerlustEffektiv>().WärmeVerlust;
            // 20 m of the bare pipe lose some 700 W; 200 l/h of water at 60 °C then cool by Q / (rho c V), about 3 K.
            Assert.InRange(wärmeverlust.InWatt, 600, 800);
            var abkühlung = wärmeverlust.InWatt / (983 * 4185 * 200 / 3.6e6);
            Assert.Equal(60 - abkühlung, daten.AusgangsTemperatur.Value.InGradC, 1);
        }

        [Fact]
        public void Cold_water_circulation_counts_the_heat_it_takes_up_and_still_needs_a_positive_flow()
        {
            var vorlauf = Leitung(Medium.PWC, 20, 15, 25);
            var rücklauf = Leitung(Medium.KaltwasserZirkulation, 20, 18, 25);
            var kreis = Kreis(new[] { vorlauf }, new[] { rücklauf });

            var gewinne = Verlustregel().BerechneZirkulationsKreisVerluste(new[] { kreis }, BetriebsFall.PwcZirkulation, new Dictionary<FluidTeilstrecke, Leistung>());
            Assert.True(gewinne.InWatt < 0, "cold water in a warm room takes up heat: a negative loss");

            var volumenstrom = new ZirkulationsVolumenstromErmittlungsRegel().BerechneGesamtVolumenstrom(
                kreis.Vorlauf, kreis.Rücklauf, TemperaturDifferenz.FromKelvin(2), Temperatur.FromGradC(15), gewinne, false, true);
            // Half the spread (1 K) may be taken up on the supply: V = |Q| / (rho c 1 K).
            var erwartetInLtrProH = -gewinne.InWatt / (999 * 4188 * 1.0) * 3.6e6;
            Assert.InRange(volumenstrom.InLtrProH, 0.99 * erwartetInLtrProH, 1.01 * erwartetInLtrProH);
        }

        [Fact]
        public void A_loop_without_losses_to_cover_or_without_a_spread_is_refused()
        {
            var vorlauf = Leitung(Medium.PWH, 10, 60, 60);
            var rücklauf = Leitung(Medium.PWH_C, 10, 60, 60);
            var regel = new ZirkulationsVolumenstromErmittlungsRegel();

            // Water at room temperature loses nothing: the circulation is superfluous, and the sections are named.
            var überflüssig = Assert.Throws<InvalidTeilstreckenException>(() => regel.BerechneGesamtVolumenstrom(
                new FluidTeilstrecke[] { vorlauf }, new FluidTeilstrecke[] { rücklauf }, TemperaturDifferenz.FromKelvin(5), Temperatur.FromGradC(60), Leistung.FromWatt(100), false, false));
            Assert.Equal(2, überflüssig.Teilstrecken.Count());

            Assert.Throws<InvalidOperationException>(() => regel.BerechneGesamtVolumenstrom(
                new FluidTeilstrecke[] { Leitung(Medium.PWH, 10, 60, 20) }, new FluidTeilstrecke[] { rücklauf }, TemperaturDifferenz.Zero, Temperatur.FromGradC(60), Leistung.FromWatt(100), false, false));
        }

        /// <summary>The flow search on a loop whose far end has 60 - 2000 / (flow in l/h + 200) °C.</summary>
        private sealed class Suchlauf : PwhZirkulationsAuslegungIterationsService
        {
            public Suchlauf() : base(null, null, null, null, null, null, null, null, null, null, null, null) { }

            public double VolumenstromInLtrProH { get; private set; }

            public override void SetzeVolumenströme(ITrinkwasserZirkulationsAnlage zirkulationsAnlage, RohrOptions rohrOptions, Ringleitung[] ringleitungen, Volumenstrom zirkulationsGesamtVolumenstrom, Verhältnis? beimischGrad,
                Leistung wärmeVerlust, IDictionary<FluidTeilstrecke, Leistung> teilstreckenWärmeVerluste, Verhältnis nutzungsArtenFaktor, int maxHydrantenTypS, int maxHydrantenTypF)
                => VolumenstromInLtrProH = zirkulationsGesamtVolumenstrom.InLtrProH;

            public override void BerechneTemperaturVerlauf(ITrinkwasserZirkulationsAnlage zirkulationsAnlage, Ringleitung[] ringleitungen, TeilstreckenTypSpezifischeOptionen optionen, BetriebsFall betriebsFall)
                => ((FluidTeilstreckenErgebnis)zirkulationsAnlage.ZirkulationsKreise.First().LetzteRücklaufTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten())
                    .AusgangsTemperatur = Temperatur.FromGradC(60 - 2000 / (VolumenstromInLtrProH + 200));
        }

        [Fact]
        public void The_flow_search_of_a_hot_water_case_finds_the_flow_that_keeps_the_far_end_warm()
        {
            var anlage = new Mock<ITrinkwasserZirkulationsAnlage>();
            anlage.Setup(a => a.ZirkulationsKreise).Returns(new[] { Kreis(new[] { Leitung(Medium.PWH, 20, 60, 20) }, new[] { Leitung(Medium.PWH_C, 20, 55, 20) }) });
            var suchlauf = new Suchlauf();

            suchlauf.OptimiereZirkulationsVolumenstrom(Volumenstrom.FromLtrProH(800), anlage.Object, null, new Ringleitung[0], null, null, default, null, Temperatur.FromGradC(60),
                BetriebsFall.Warmwasserzirkulation, TemperaturDifferenz.FromKelvin(5), Leistung.Zero, 0, 0);

            // The far end reaches 60 - 5 °C from 200 l/h on; the search ends within 5 % of it.
            Assert.InRange(suchlauf.VolumenstromInLtrProH, 190, 210);
        }

        [Fact]
        public void A_circuit_that_cannot_be_balanced_leaves_the_smaller_circuits_balanced()
        {
            RegulierventilMitZusatzInfo Ventil() => new RegulierventilMitZusatzInfo(null) { DruckverlustÜberVentil = DruckVerlust.FromHPa(10), MaximalerDifferenzDruck = DruckVerlust.FromHPa(500) };
            FließwegMitZusatzInfo Weg(double ohneVentilInHPa, RegulierventilMitZusatzInfo ventil)
            {
                var weg = new FließwegMitZusatzInfo(new Teilstrecke[0])
                {
                    DruckVerlustOhneRegelVentile = DruckVerlust.FromHPa(ohneVentilInHPa), GesamtDruckVerlust = DruckVerlust.FromHPa(ohneVentilInHPa + 10),
                    ZirkulationsKreis = Kreis(new[] { Leitung(Medium.PWH, 10, 60, 20) }, new[] { Leitung(Medium.PWH_C, 10, 55, 20) })
                };
                weg.RegulierVentile.Add(ventil);
                return weg;
            }
            var gemeinsam = Ventil();
            var eigenes = Ventil();
            var meldungen = new MessageCollection();

            // The largest path (410 hPa) fixes the valve it shares with the second one (310 hPa), which has none left to throttle.
            typeof(HydraulischerAbgleichRegel).GetMethod("ReguliereAlleNochNichtEinreguliertenVentile", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(new HydraulischerAbgleichRegel(null, meldungen), new object[] { new List<FließwegMitZusatzInfo> { Weg(400, gemeinsam), Weg(300, gemeinsam), Weg(200, eigenes) } });

            Assert.Single(meldungen);
            // The third path still takes the 200 hPa it lacks on its own valve.
            Assert.Equal(210, eigenes.DruckverlustÜberVentil.InHPa, 6);
        }
    }
}
