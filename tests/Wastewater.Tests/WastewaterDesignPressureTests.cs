using System;
using System.Linq;
using Rhino.Mocks;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung.Constraints;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung.Logger;
using Talrovel.Core.Hydraulic.Abwasser.TestInfrastructure.TestKlassen;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Xunit;

namespace Wastewater.Tests
{
    /// <summary>
    /// The pressure (siphonic) roof drainage of 209: a roof outlet's connection pipe runs into a
    /// stack; the backtracking search picks for each section the pipe whose friction loss uses up
    /// the available pressure (the geodetic head) within the options' tolerances.
    /// </summary>
    public class WastewaterDesignPressureTests
    {
        private static readonly int[] Nennweiten = { 32, 40, 50, 70, 100 };

        /// <summary>Sets the chosen pipe; the product data that would add fittings and adapters is not here.</summary>
        private class RohrSetzendeRegel : INennweitenAbhängigeBauteileAuslegungsRegel
        {
            public void SetzeRohrUndErmittleNennweitenAbhängigeBauteile(RohrOptions rohrOptions, Teilstrecke teilstrecke, IRohr rohr,
                Teilstrecke dimensionierungsVorgänger, IRohr rohrVonVorgängerTeilstrecke = null)
            {
                teilstrecke.Rohr = rohr;
            }
        }

        private static DruckentwässerungsTestTeilstrecke Strecke(TeilstreckenTyp.Abwasser typ, double längeInMeter, ITeilstreckenNode start, ITeilstreckenNode ende)
        {
            var teilstrecke = new DruckentwässerungsTestTeilstrecke(start, ende);
            teilstrecke.Merkmale.TeilstreckenTyp = typ;
            teilstrecke.Merkmale.FestgelegteLänge = Länge.FromMeter(längeInMeter);
            teilstrecke.AuslegungsTemperatur = DruckentwässerungsTeilstrecke.DefaultDruckentwässerungsWasserTemperatur;
            return teilstrecke;
        }

        private static AbwasserDimensioningOptions Optionen(double maxUnterschreitungInHPa, double maxÜberschreitungInHPa)
        {
            var teilstrecken = new AbwasserTeilstreckenOptionen(new AbwasserTeilstreckeOptionen[0], new MediumNachDinOption[0], new Verhältnis(0.3));
            var regenwasser = new RegenwasserOptionen(300, 250, 500, null, null, true, Regenhäufigkeit.Regenhäufigkeit2Jahre,
                Regenhäufigkeit.Regenhäufigkeit5Jahre, Regenhäufigkeit.Regenhäufigkeit100Jahre, new RegenspendenInfo[0], false, true,
                Länge.FromMilliMeter(50), null, null);
            return new AbwasserDimensioningOptions(new TeilstreckenTypSpezifischeOptionen(new TeilstreckenTypSpezifischeOption[0], "EnEV"),
                new[] { new GleichzeitigkeitOptionen("K05", false, 0.5, "Wohnungen") }, "K05", true, "Flachdach", regenwasser, teilstrecken,
                new Verhältnis(0.7), new Verhältnis(0.3), DruckVerlust.FromHPa(maxUnterschreitungInHPa), DruckVerlust.FromHPa(maxÜberschreitungInHPa),
                true, false, false, false, false);
        }

        /// <summary>
        /// Sizes a connection pipe (4 m) and a stack (6 m) carrying 4 l/s of rain, with the
        /// given available pressure.
        /// </summary>
        private static DruckentwässerungsTestTeilstrecke[] Dimensioniere(double verfügbarerDruckInHPa, MessageCollection meldungen)
        {
            var knoten = Enumerable.Range(0, 3).Select(i => new TeilstreckenNode("D" + i)).ToArray();
            var anschluss = Strecke(TeilstreckenTyp.Abwasser.Einzelanschlussleitung, 4, knoten[0], knoten[1]);
            var fallleitung = Strecke(TeilstreckenTyp.Abwasser.Fallleitung, 6, knoten[1], knoten[2]);
            var alle = new[] { anschluss, fallleitung };
            foreach (var teilstrecke in alle)
                teilstrecke.AuslegungsFall.GetAbwasserDaten().RegenwasserabflussQr = Volumenstrom.FromLtrProSek(4);

            var fließweg = new DruckentwässerungsFließweg(new GesamtFließweg(new Teilstrecke[] { anschluss, fallleitung }))
            {
                VerfügbarerDruck = Druck.FromHPa(verfügbarerDruckInHPa)
            };
            var system = new Abwassersystem(new AbwassersystemFließweg[] { fließweg }) { Nummer = 1 };
            var verfügbareRohre = alle.ToDictionary(t => (Teilstrecke)t, t => Nennweiten.Select(dn => (IRohr)new Rohr
                { Nennweite = dn, Innendurchmesser = Durchmesser.FromMilliMeter(dn), Aussendurchmesser = Durchmesser.FromMilliMeter(dn + 4) }).ToArray());

            var progress = new ProgressManager();
            var logger = new AuslegungsLoggerFactory(null);
            var strategie = new FließwegeDimensionierungsStrategie(new AbwasserDimensionierungsConstraint[] { new MindestFließdruckConstraint() }, progress,
                new DimensionierbareFließwegeErmittlungsRegel(meldungen, progress), meldungen, logger);
            var regel = new DruckentwässerungsDimensionierungsRegel(
                new NennweitenBerechnungsService(strategie, new DimensionierungsFließwegeErzeuger(new RohrSetzendeRegel()), meldungen, logger, progress), meldungen);
            regel.DimensioniereDruckentwässerungsLeitungen(new IAbwassersystem[] { system }, verfügbareRohre, Optionen(10, 100),
                new RohrOptions(MockRepository.GenerateStub<IRohrfolgeErmittler>(), null));
            return alle;
        }

        private static double DruckverlustInHPa(Teilstrecke teilstrecke) => teilstrecke.AuslegungsFall.GetDruckentwässerungsSollDaten().GetDruckVerlust().InHPa;

        [Fact]
        public void Druckleitung_wird_per_Backtracking_auf_den_verfuegbaren_Druck_bemessen()
        {
            var meldungen = new MessageCollection();
            var alle = Dimensioniere(300, meldungen);

            // 4 l/s: DN 40 loses about 42 hPa/m, DN 50 about 13 hPa/m. 4 m DN 40 and 6 m DN 50 use
            // 247 of the 300 hPa (53 hPa left, under the 100 hPa allowed); DN 50 throughout would
            // leave 170 hPa, DN 40 throughout lose 412 hPa. The stack may grow where the flow
            // enters it, but by one size only.
            Assert.Equal(new int?[] { 40, 50 }, alle.Select(t => t.Rohr?.Nennweite).ToArray());
            Assert.Equal(168.8, DruckverlustInHPa(alle[0]), 1);
            Assert.Equal(78.5, DruckverlustInHPa(alle[1]), 1);
            Assert.Empty(meldungen);
        }

        [Fact]
        public void Ohne_verfuegbaren_Druck_bricht_die_Bemessung_ab()
        {
            // A path whose roof outlet lies no higher than its end has no pressure to size with.
            var fehler = Assert.Throws<InvalidFließwegException>(() => Dimensioniere(0, new MessageCollection()));
            Assert.Equal("AW_VerfuegbarerDruckZuKlein", fehler.DitaText.MessageId);
        }
    }
}
