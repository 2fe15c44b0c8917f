/*
 * Builds a small drainage network in code and runs a real AbwasserRechenkern on it, with mocked
 * product data that hold a single pipe series. Netz draws the geometry, ProductData and
 * ProductServices give the kernel that series and an adapter lookup that never returns adapters,
 * and Kern wires them together and copies every published message into the caller's list. Each
 * design test calls BerechneTeilstreckenModell first, then passes the resulting model to
 * BerechneAuslegungsErgebnis together with the rohrOptions that Kern returned. The options come
 * either from Optionen(), which swaps in its own foul-water section list, or straight from
 * AbwasserOptionenDefaults.Defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Moq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Kernel;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung.MaximaleGeodätischeHöhe;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Products;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;
using Xunit;

namespace Wastewater.Tests
{
    /// <summary>
    /// The wastewater kernel's full run (238): a WC and a washbasin on a main-vented stack, the
    /// collecting pipe to the sewer connection; detection, then the design with the options as the
    /// options file holds them and one pipe series from test product data.
    /// </summary>
    [Collection(WastewaterFlowTests.BauteilbibliothekStub)]
    public class AbwasserRechenkernAuslegungTests
    {
        /// <summary>
        /// Adds one pipe segment with the given medium from the first point to the second, so the
        /// argument order is the drawing direction.
        /// </summary>
        private static void Rohr(TestNetzwerk netz, Medium medium, double x1, double y1, double z1, double x2, double y2, double z2)
        {
            netz.AddObject(new PipeSegment { Medium = medium }, new PointWithMedium(x1, y1, z1), new PointWithMedium(x2, y2, z2));
        }

        // the drawing's converter gives each fixture, the sewer connection and the vent hood the medium of the pipe drawn to it
        private static void Objekt(TestNetzwerk netz, double du, double x, double y, double z)
        {
            // The fixed connection value is read as litres per second, so Netz passes 2.0 for the
            // WC and 0.5 for the washbasin.
            var objekt = new EntwässerungsObjekt();
            objekt.Merkmale.FestgelegterAnschlusswert = Volumenstrom.FromLtrProSek(du);
            objekt.Anschlüsse[0].Medium = Medium.Schmutzwasser;
            netz.AddObject(objekt, new PointWithMedium(x, y, z));
        }

        /// <summary>
        /// Geometry: the sewer sits at the origin and a 6 m level pipe runs along x to the stack at
        /// x = 6. The stack climbs 3 m to the WC junction at z = 3, then 1 m to the washbasin
        /// junction at z = 4, then 1 m more to z = 5, and ends in a 2 m air pipe up to the vent
        /// hood at z = 7. Both fixture branches are 1 m long.
        /// </summary>
        public static TestNetzwerk Netz(bool mitKanal = true)
        {
            var netz = new TestNetzwerk();
            // Passing false leaves out the start component, which the third test relies on to
            // provoke the fatal error.
            if (mitKanal)
            {
                var kanal = new AnbindungsKanal();
                kanal.Anschlüsse[0].Medium = Medium.Schmutzwasser;
                netz.AddObject(kanal, new PointWithMedium(0, 0, 0));
            }
            Rohr(netz, Medium.Schmutzwasser, 0, 0, 0, 6, 0, 0);
            Rohr(netz, Medium.Schmutzwasser, 6, 0, 0, 6, 0, 3);
            Rohr(netz, Medium.Schmutzwasser, 6, 0, 3, 6, 0, 4);
            Rohr(netz, Medium.Schmutzwasser, 6, 0, 4, 6, 0, 5);
            // The stack switches to air above z = 5, so the foul-water piece from z = 4 to z = 5
            // has no fixture above it.
            Rohr(netz, Medium.Luft, 6, 0, 5, 6, 0, 7);
            var haube = new Lüftungsendpunkt();
            haube.Anschlüsse[0].Medium = Medium.Luft;
            netz.AddObject(haube, new PointWithMedium(6, 0, 7));
            Rohr(netz, Medium.Schmutzwasser, 6, 0, 3, 7, 0, 3);
            Objekt(netz, 2.0, 7, 0, 3);
            Rohr(netz, Medium.Schmutzwasser, 6, 0, 4, 6, 1, 4);
            Objekt(netz, 0.5, 6, 1, 4);
            return netz;
        }

        // one plastic drainage pipe series DN 40 to 150 (inner diameters), operating roughness 1 mm
        public static readonly (int Dn, double Di)[] Rohrreihe = { (40, 36.4), (50, 46.4), (70, 71.2), (90, 84.6), (100, 104.6), (125, 118.6), (150, 141.8) };

        private static IProductData ProductData(out RohrOptions rohrOptions)
        {
            // Each nominal size gets its own link, "TAL" with "HT" plus the DN. The repository
            // answers both the IRohr and the IProdukt lookup for that link with the same Rohr,
            // whose outer diameter is the inner one plus 4 mm.
            var technischeDaten = new Mock<ITechnischeDatenRepository>();
            var links = new List<DatanormLink>();
            var rohre = new List<IRohr>();
            foreach (var (dn, di) in Rohrreihe)
            {
                var link = new DatanormLink("TAL", "HT" + dn);
                var rohr = new Rohr { Nennweite = dn, Innendurchmesser = Durchmesser.FromMilliMeter(di), Aussendurchmesser = Durchmesser.FromMilliMeter(di + 4),
                    Rohrrauhigkeit = Länge.FromMilliMeter(1.0), AllowedMedien = new HashSet<Medium>(), DatanormLink = link };
                technischeDaten.Setup(t => t.GetProdukt<IRohr>(link)).Returns(rohr);
                technischeDaten.Setup(t => t.GetProdukt<IProdukt>(link)).Returns(rohr);
                links.Add(link);
                rohre.Add(rohr);
            }
            // Whatever set of links is asked for, all seven pipes come back.
            technischeDaten.Setup(t => t.GetProdukte<IRohr>(It.IsAny<IEnumerable<DatanormLink>>())).Returns(rohre);
            // With DefaultValue.Mock, any member that is not set up returns an automatic mock
            // instead of null.
            var productData = new Mock<IProductData> { DefaultValue = DefaultValue.Mock };
            productData.Setup(p => p.TechnischeDatenRepository).Returns(technischeDaten.Object);
            productData.Setup(p => p.ProduktfolgeProvider).Returns(new Mock<IProduktfolgeProvider>().Object);
            // The pipe series is built from the same link list, DN 40 to 150 in order, so
            // detection and design both work on the pipes set up above.
            rohrOptions = new RohrOptions(new ConstRohrfolgeErmittler(new Produktfolge(links, false, "HT", "HT")), new NullRohrBiegeCenter());
            return productData.Object;
        }

        // the test product data hold no fittings: a change of size needs no adapter, a tee is reported as not found
        private static IProductServices ProductServices()
        {
            // For any arguments the adapter lookup returns a combination that holds zero adapters.
            var adapter = new Mock<IAdapterErmittlungsService>();
            adapter.Setup(a => a.GetAdapters(It.IsAny<IGeometrieAnschlussDaten>(), It.IsAny<IGeometrieAnschlussDaten>(), It.IsAny<IEnumerable<DatanormLink>>(),
                It.IsAny<bool>(), It.IsAny<bool>(), It.IsAny<bool>(), It.IsAny<bool>(), It.IsAny<int?>())).Returns(new AdapterKombination { Adapters = new GerichteterAdapter[0] });
            var productServices = new Mock<IProductServices> { DefaultValue = DefaultValue.Mock };
            productServices.Setup(p => p.AdapterErmittlungsService).Returns(adapter.Object);
            return productServices.Object;
        }

        /// <summary>
        /// Every section option gets the same ratio of 0.5 and the same speed of 0.5 m/s; only the
        /// flow regime, the vented flag and the slope in percent differ between them.
        /// </summary>
        private static AbwasserTeilstreckeOptionen Option(TeilstreckenTyp.Abwasser strömungsTyp, bool belüftet, double gefälleInProzent)
        {
            return new AbwasserTeilstreckeOptionen(new BelüftbarerAbwasserTeilstreckenTyp(Medium.Schmutzwasser, strömungsTyp, belüftet),
                new Verhältnis(0.5), StrömungsGeschwindigkeit.FromMeterProSec(0.5), Verhältnis.FromProzent(gefälleInProzent));
        }

        // the options as the options file holds them: the defaults, with the foul-water sections by flow regime
        public static AbwasserOptionen Optionen()
        {
            // Copies every default except the foul-water section options, which are replaced by
            // the list built below.
            var d = AbwasserOptionenDefaults.Defaults;
            var o = d.DimensioningOptions;
            // Four entries: starting flow at 1 %, running flow at 0.5 %, and falling flow at 0 %
            // in both an unvented and a vented form.
            var teilstrecken = new AbwasserTeilstreckenOptionen(new[]
                {
                    Option(TeilstreckenTyp.Abwasser.SchmutzwasserAnlaufend, false, 1),
                    Option(TeilstreckenTyp.Abwasser.SchmutzwasserLaufend, false, 0.5),
                    Option(TeilstreckenTyp.Abwasser.SchmutzwasserFallend, false, 0),
                    Option(TeilstreckenTyp.Abwasser.SchmutzwasserFallend, true, 0),
                },
                new[] { new MediumNachDinOption(Medium.Schmutzwasser, false) }, new Verhältnis(0.3), false);
            // Passes each default dimensioning option through in constructor order and substitutes
            // only the section list; a wrong argument position would compile wherever the types
            // match.
            var dimensionierung = new AbwasserDimensioningOptions(o.TeilstreckenTypSpezifischeOptionen, o.Gleichzeitigkeiten, o.DefaultGleichzeitigkeitsId, o.HebeAnlagenGleichzeitigkeitNachNorm,
                o.DefaultAbflussbeiwertId, o.RegenwasserOptionen, teilstrecken, o.NutzungsArtenFaktor, o.MinimalerFüllungsgrad, o.MaxDruckUnterschreitung, o.MaxDruckÜberschreitung,
                o.PositiverRestdruckUngünstigstenFließweg, o.DimensionierungLoggen, o.AnlaufBedingungAlsRohrFilter, o.AnlaufBedingungDurchSimulation, o.RohrverjüngungInEinzelanschluss);
            return new AbwasserOptionen(d.CapturingOptions, dimensionierung, d.BauteilEigenschaftenOptions, d.AbwasserMaterialOptionen, d.HerstellerId, d.OptionenSindKonfiguriert,
                d.ExpertenOptionenAktiv, d.SymbolToProduktfolgeMappings, d.AusgeblendeteRohre, d.VerlegeArten);
        }

        /// <summary>
        /// Hands the kernel the mocked product data and services, bare Moq mocks for the component
        /// repository and the height service, and a super-tube detection. The out parameter returns
        /// the pipe options that the caller must later pass to the design step.
        /// </summary>
        internal static AbwasserRechenkern Kern(List<IMessage> veröffentlicht, out RohrOptions rohrOptions)
        {
            var produktdaten = ProductData(out rohrOptions);
            // the host hands the kernel a super-tube detection that knows the pipe series
            var superTube = new SuperTubeRohrfolgenErkennung(produktdaten);
            // Init receives the same series finder that the design step later gets through
            // rohrOptions, so both see one series.
            superTube.Init(rohrOptions.RohrfolgeErmittler);
            var kern = new AbwasserRechenkern(new Mock<IComponentRepository>().Object, produktdaten, ProductServices(),
                new Mock<IMaximaleGeodätischeHöheErmittlungsService>().Object, new EntwässerungsflächenRepository(), superTube);
            // The handler appends each event's messages to the shared list as they are published,
            // so the list is still filled when the call that published them throws, as in the
            // third test.
            kern.PublishMessage += (s, e) => veröffentlicht.AddRange(e.Messages);
            return kern;
        }

        /// <summary>
        /// Detection options with a length of zero and no symbol-to-prefix mappings.
        /// </summary>
        internal static readonly AbwasserErfassungsOptionen Erfassung = new AbwasserErfassungsOptionen(Länge.FromMeter(0), new SymbolToPrefixMappingOptionen[0]);

        [Fact]
        public void Die_Auslegung_summiert_die_Anschlusswerte_zum_Kanal_und_bemisst_jede_Teilstrecke()
        {
            var veröffentlicht = new List<IMessage>();
            var kern = Kern(veröffentlicht, out var rohrOptions);
            // The cast is needed because Abwassersysteme is read from the concrete model type.
            var modell = (AbwasserTeilstreckenModell)kern.BerechneTeilstreckenModell(Netz(), Erfassung, null);

            // one drainage system: the paths of the two fixtures and of the stack's vented top, and the vent path; each path holds its sections from the sewer on
            var system = Assert.Single(modell.Abwassersysteme);
            Assert.Equal(4, system.Fließwege.Count());
            Assert.All(system.Fließwege.Where(fw => fw.Medium == Medium.Schmutzwasser), fw => Assert.Equal(TeilstreckenTyp.Abwasser.Sammelleitung, fw.Teilstrecken.First().Merkmale.TeilstreckenTyp));
            // drawn level pipes and a stack have no sag, whichever way their pipes were drawn
            Assert.DoesNotContain(veröffentlicht, m => m.MessageId == "AW_ZeichnungSenkeInLeitungssystem" || m.Level >= MessageLevel.Error);

            var ergebnis = kern.BerechneAuslegungsErgebnis(modell, Optionen(), rohrOptions);
            // Finds the one section with the given type and a length within 1e-6 m. For non-air
            // sections the summed connection value must match as well, which separates sections of
            // equal type and length. Air sections skip that check, so the main vent can be looked
            // up with 0. Single throws if no section matches or if several do.
            Teilstrecke Strecke(TeilstreckenTyp.Abwasser typ, double länge, double du) => ergebnis.AlleTeilstrecken.Single(ts => ts.Merkmale.TeilstreckenTyp == typ
                && Math.Abs(ts.Länge.InMeter - länge) < 1e-6 && (ts.Medium == Medium.Luft || Math.Abs(ts.AuslegungsFall.GetAbwasserDaten().SummeAnschlusswerte.InLtrProSek - du) < 1e-6));

            // 2.0 + 0.5 l/s reach the collecting pipe; 0.5 * sqrt(2.5) = 0.79 l/s is less than the WC's 2.0 l/s, so the WC's value is the flow
            var sammel = Strecke(TeilstreckenTyp.Abwasser.Sammelleitung, 6, 2.5);
            var sammelDaten = sammel.AuslegungsFall.GetAbwasserDaten();
            Assert.Equal(2.0, sammelDaten.SchmutzwasserAbflussQww.InLtrProSek, 6);
            Assert.Equal(100, sammel.Rohr.Nennweite);
            Assert.InRange(sammelDaten.TryGetEffektiverFüllungsGrad(sammel.Rohr).Value.Value, 0.4, 0.5);
            Assert.InRange(sammelDaten.EffektiveStrömungsGeschwindigkeit.Value.InMeterProSec, 0.45, 0.55);
            // The stack stays at DN 100 both below and above the WC junction, even though the
            // piece above carries only the washbasin's 0.5 l/s.
            Assert.Equal(100, Strecke(TeilstreckenTyp.Abwasser.Fallleitung, 3, 2.5).Rohr.Nennweite);
            Assert.Equal(100, Strecke(TeilstreckenTyp.Abwasser.Fallleitung, 1, 0.5).Rohr.Nennweite);
            // the WC needs DN 100 on its own, the washbasin the smallest pipe of the series; the main vent keeps the stack's size
            Assert.Equal(100, Strecke(TeilstreckenTyp.Abwasser.Einzelanschlussleitung, 1, 2.0).Rohr.Nennweite);
            Assert.Equal(40, Strecke(TeilstreckenTyp.Abwasser.Einzelanschlussleitung, 1, 0.5).Rohr.Nennweite);
            Assert.Equal(100, Strecke(TeilstreckenTyp.Abwasser.Hauptlüftung, 2, 0).Rohr.Nennweite);
        }

        [Fact]
        public void Mit_den_eingebauten_Vorgaben_findet_jede_Teilstrecke_die_Optionen_ihres_Fließregimes()
        {
            // Messages are collected but never checked here.
            var kern = Kern(new List<IMessage>(), out var rohrOptions);
            var modell = kern.BerechneTeilstreckenModell(Netz(), Erfassung, null);

            // Uses the built-in defaults directly instead of Optionen(), so the collecting pipe is
            // sized with the defaults' slope.
            var ergebnis = kern.BerechneAuslegungsErgebnis(modell, AbwasserOptionenDefaults.Defaults, rohrOptions);

            // the defaults' 1 % slope ("laufend", half full after DIN 1986-100): 2.0 l/s fill DN 100 to 39 % at 0.65 m/s
            var sammel = ergebnis.AlleTeilstrecken.Single(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Sammelleitung);
            Assert.Equal(100, sammel.Rohr.Nennweite);
            Assert.InRange(sammel.AuslegungsFall.GetAbwasserDaten().TryGetEffektiverFüllungsGrad(sammel.Rohr).Value.Value, 0.36, 0.42);
            // the single connection pipes take the "anlaufend" options
            Assert.Equal(new[] { 40, 100 }, ergebnis.AlleTeilstrecken.Where(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Einzelanschlussleitung)
                .Select(ts => ts.Rohr.Nennweite).OrderBy(dn => dn));
        }

        [Fact]
        public void Ohne_Kanalanschluss_meldet_der_Rechenkern_das_fehlende_Startbauteil()
        {
            var veröffentlicht = new List<IMessage>();
            var kern = Kern(veröffentlicht, out _);

            // Without a sewer connection, detection throws instead of returning a model.
            Assert.Throws<FatalServiceException>(() => kern.BerechneTeilstreckenModell(Netz(mitKanal: false), Erfassung, null));

            // Exactly one message is published before the throw; the cast to the concrete Message
            // type gives access to its Exception.
            var meldung = (Talrovel.Messages.Services.Message)Assert.Single(veröffentlicht);
            Assert.Equal(MessageLevel.FatalError, meldung.Level);
            // The message id is read from the DitaText of the wrapped TalrovelException.
            Assert.Equal("KeinStartbauteilVorhanden", ((TalrovelException)meldung.Exception).DitaText.MessageId);
        }
    }
}
