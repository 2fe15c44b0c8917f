using System;
using System.Linq;
using Rhino.Mocks;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.RegenwasserBerechnung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.SchmutzwasserAbflussberechnung;
using Talrovel.Core.Hydraulic.Abwasser.TestInfrastructure.TestKlassen;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Xunit;

namespace Wastewater.Tests
{
    /// <summary>
    /// The foul-water flow of a small drainage system: three fixtures on their connection pipes run
    /// into one collecting pipe; the discharge units are summed there to Qww = K * sqrt(sum DU).
    /// </summary>
    [Collection(BauteilbibliothekStub)]
    public class WastewaterFlowTests
    {
        // Rhino Mocks records stubs in shared state: the classes that stub the component library
        // run one after another.
        internal const string BauteilbibliothekStub = "Bauteilbibliothek-Stub";

        private static readonly GleichzeitigkeitOptionen K05 = new GleichzeitigkeitOptionen("K05", false, 0.5, "Wohnungen");
        private static readonly GleichzeitigkeitOptionen K10 = new GleichzeitigkeitOptionen("K10", true, 1.0, "Labor");

        private static EntwässerungsObjekt Objekt(double duInLtrProSek, string abflusskennzahlId = null)
        {
            var objekt = new EntwässerungsObjekt();
            objekt.Merkmale.FestgelegterAnschlusswert = Volumenstrom.FromLtrProSek(duInLtrProSek);
            objekt.Merkmale.FestgelegteAbflusskennzahlId = abflusskennzahlId;
            return objekt;
        }

        /// <summary>Each fixture on its own connection pipe into the node of the collecting pipe.</summary>
        private static Teilstrecke[] Netz(out AbwasserTestTeilstrecke sammelleitung, params EntwässerungsObjekt[] objekte)
        {
            var knoten = new TeilstreckenNode("Sammelpunkt");
            sammelleitung = new AbwasserTestTeilstrecke(new Einbauteil[0], knoten, new TeilstreckenNode("Kanal"), medium: Medium.Sammelleitung);
            var anschlussleitungen = objekte.Select(o => (Teilstrecke)new AbwasserTestTeilstrecke(new Einbauteil[] { o }, new TeilstreckenNode(), knoten, medium: Medium.Abwasser));
            return anschlussleitungen.Concat(new Teilstrecke[] { sammelleitung }).ToArray();
        }

        private static SchmutzwasserAbflussBerechnungsService Service()
        {
            // A library without WC or kitchen-sink symbols.
            var bauteilRepository = MockRepository.GenerateStub<IComponentRepository>();
            bauteilRepository.Stub(r => r.Components).Return(new IComponent[0]);
            return new SchmutzwasserAbflussBerechnungsService(bauteilRepository);
        }

        [Fact]
        public void Anschlusswerte_werden_in_der_Sammelleitung_zu_Qww_summiert()
        {
            var teilstrecken = Netz(out var sammelleitung, Objekt(2.0), Objekt(2.0), Objekt(2.0));

            Service().BerechneSchmutzwasserAbfluss(teilstrecken, "K10", new[] { K05, K10 }, null);

            var daten = sammelleitung.AuslegungsFall.GetAbwasserDaten();
            Assert.Equal(6.0, daten.SummeAnschlusswerte.InLtrProSek, 6);
            Assert.Equal(1.0 * Math.Sqrt(6), daten.SchmutzwasserAbflussQww.InLtrProSek, 6);
            Assert.Equal(1.0, daten.EindeutigeAbflusskennzahl);
            // A connection pipe carries its own fixture only.
            Assert.Equal(2.0, teilstrecken[0].AuslegungsFall.GetAbwasserDaten().SummeAnschlusswerte.InLtrProSek, 6);
        }

        [Fact]
        public void Qww_ist_nie_kleiner_als_der_groesste_Anschlusswert_und_Gruppen_zaehlen_mit_Gleichzeitigkeit()
        {
            // K = 0.5: 0.5 * sqrt(6) = 1.22 l/s is below the largest fixture, so 2.0 l/s counts.
            var teilstrecken = Netz(out var sammelleitung, Objekt(2.0), Objekt(2.0), Objekt(2.0));
            Service().BerechneSchmutzwasserAbfluss(teilstrecken, "K05", new[] { K05, K10 }, null);
            Assert.Equal(2.0, sammelleitung.AuslegungsFall.GetAbwasserDaten().SchmutzwasserAbflussQww.InLtrProSek, 6);

            // A fixture with its own coefficient forms a second group; only the larger group counts in
            // full, the other with the simultaneity factor: sqrt(6) + 0.5 * 2.0 (0.5 * sqrt(2) is raised to its largest DU).
            teilstrecken = Netz(out sammelleitung, Objekt(2.0), Objekt(2.0), Objekt(2.0), Objekt(2.0, "K05"));
            Service().BerechneSchmutzwasserAbfluss(teilstrecken, "K10", new[] { K05, K10 }, Verhältnis.FromProzent(50));
            var daten = sammelleitung.AuslegungsFall.GetAbwasserDaten();
            Assert.Equal(2, daten.AbflussKennzahlErgebnisse.Count);
            Assert.Null(daten.EindeutigeAbflusskennzahl);
            Assert.Equal(Math.Sqrt(6) + 0.5 * 2.0, daten.SchmutzwasserAbflussQww.InLtrProSek, 6);
        }

        [Fact]
        public void Ein_Dauerabfluss_zaehlt_nur_zu_Qc_und_eine_Vakuumteilstrecke_hat_keine_Abwasserdaten()
        {
            var dauer = Objekt(0.3);
            dauer.Merkmale.DurchflussBerechnungsTyp = AbflussBerechnungsTyp.Dauereinleitung;
            var teilstrecken = Netz(out var sammelleitung, Objekt(2.0), dauer);

            Service().BerechneSchmutzwasserAbfluss(teilstrecken, "K10", new[] { K05, K10 }, null);
            Assert.Equal(2.0, sammelleitung.AuslegungsFall.GetAbwasserDaten().SummeAnschlusswerte.InLtrProSek, 6);

            Assert.Throws<InvalidOperationException>(() => new VakuumTestTeilstrecke().AuslegungsFall.GetAbwasserDaten());
        }

        [Fact]
        public void Ein_Notablauf_ohne_Dachflaeche_laesst_die_Notentwaesserung_scheitern_auch_stromabwaerts()
        {
            // The emergency drain names no roof area; the pipe it runs into has no drain of its own.
            var knoten = new TeilstreckenNode("Zusammenfluss");
            var notablauf = new AbwasserTestTeilstrecke(new Einbauteil[] { new Notablauf() }, new TeilstreckenNode(), knoten, medium: Medium.NotEntwässerung);
            var ableitung = new AbwasserTestTeilstrecke(new Einbauteil[0], knoten, new TeilstreckenNode("Auslass"), medium: Medium.NotEntwässerung);
            var fließweg = new FreispiegelFließweg(new GesamtFließweg(new Teilstrecke[] { ableitung, notablauf }));
            var optionen = new RegenwasserOptionen(300, 250, 500, null, null, true, Regenhäufigkeit.Regenhäufigkeit2Jahre,
                Regenhäufigkeit.Regenhäufigkeit5Jahre, Regenhäufigkeit.Regenhäufigkeit100Jahre, new RegenspendenInfo[0], false, true,
                Länge.FromMilliMeter(50), null, null);
            var meldungen = new MessageCollection();

            var erfolgreich = new RegenwasserAbflussBerechnungsService(meldungen).BerechneRegenwasserAbfluss(new[] { fließweg }, optionen,
                new Teilstrecke[] { notablauf, ableitung }, new Entwässerungsfläche[0]);

            Assert.False(erfolgreich);
            Assert.NotEmpty(meldungen);
        }
    }
}
