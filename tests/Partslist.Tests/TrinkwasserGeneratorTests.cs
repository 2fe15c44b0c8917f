/*
 * Checks that the drinking-water parts-list generator tags each pipe entry with ring and consumer
 * data from a mocked design result, and that it refuses a component whose pieces sit in two rings.
 * The helpers build a small TestNetzwerk of cold drinking-water pipe segments. They wrap the
 * segments in sections that all use one stainless pipe product, and group sections into rings
 * whose id turns out to be that of their through section. A Moq stub hands the sections and rings
 * to the generator, and the pipe entries are then picked out of the parts list by the product's
 * article id.
 */
using System;
using System.Linq;
using Moq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Partslist.Generator.Trinkwasser;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Xunit;

namespace Partslist.Tests
{
    /// <summary>
    /// The drinking-water parts list (239): the pieces of a ring line carry the ring's id, a consumer's section its
    /// consumer; a component shared by two rings is refused. (079's design result is not built: the result is the
    /// contract of 218 with the sections and rings.)
    /// </summary>
    public class TrinkwasserGeneratorTests
    {
        /// <summary>
        /// Every section made by Teilstrecke gets this pipe product, so the assertions find the
        /// pipe entries of the list by the article id VA18.
        /// </summary>
        private static readonly Rohr Edelstahlrohr = new Rohr
        {
            DatanormLink = new DatanormLink("acme", "VA18"), Produktname = "Edelstahlrohr 18", Nennweite = 15,
            Aussendurchmesser = Durchmesser.FromMilliMeter(18),
        };

        /// <summary>
        /// Adds a cold drinking-water segment between two points at height zero; its length in
        /// metres is the distance of the points, e.g. (1,0)-(3,0) gives 2.
        /// </summary>
        private static PipeSegment Rohr(TestNetzwerk netz, double x1, double y1, double x2, double y2)
        {
            var rohr = new PipeSegment { Medium = Medium.Trinkwasserkalt };
            netz.AddObject(rohr, new PointWithMedium(x1, y1, 0, Medium.Trinkwasserkalt), new PointWithMedium(x2, y2, 0, Medium.Trinkwasserkalt));
            return rohr;
        }

        /// <summary>
        /// Wraps the given parts in one cold-water section; the five null arguments leave the
        /// remaining constructor inputs unset, and the initializer sets the pipe product
        /// afterwards.
        /// </summary>
        private static TrinkwasserTeilstrecke Teilstrecke(params Einbauteil[] einbauteile) =>
            new TrinkwasserTeilstrecke(einbauteile, Medium.Trinkwasserkalt, null, null, null, null, null) { Rohr = Edelstahlrohr };

        /// <summary>
        /// The first listed section becomes the ring's entry and the last its exit, so at least one
        /// section must be given, since First throws on an empty array; the through section is held
        /// apart from that list.
        /// </summary>
        private static Ringleitung Ring(TrinkwasserTeilstrecke durchgang, params TrinkwasserTeilstrecke[] teilstrecken) =>
            new Ringleitung { Teilstrecken = teilstrecken, DurchgangsTeilstrecke = durchgang, EingangsTeilstrecke = teilstrecken.First(), AusgangsTeilstrecke = teilstrecken.Last() };

        /// <summary>
        /// Moq's LINQ form yields a stub whose AlleTeilstrecken and Ringleitungen return exactly
        /// these arrays; every other member keeps Moq's default value.
        /// </summary>
        private static ITrinkwasserAuslegungsErgebnis Ergebnis(Teilstrecke[] teilstrecken, params Ringleitung[] ringe) =>
            Mock.Of<ITrinkwasserAuslegungsErgebnis>(e => e.AlleTeilstrecken == teilstrecken && e.Ringleitungen == ringe);

        /// <summary>
        /// The arguments are a null, an unconfigured product-data mock, a delegate returning null
        /// and one returning true; no test sets them up further.
        /// </summary>
        private static TrinkwasserGewerkStücklistenGenerator Generator() =>
            new TrinkwasserGewerkStücklistenGenerator(null, new Mock<IUnfilteredProductData>().Object, () => null, () => true);

        [Fact]
        public void Ringleitung_und_Verbraucher_stehen_an_ihren_Stücken()
        {
            var netz = new TestNetzwerk();
            var ring1 = Teilstrecke(Rohr(netz, 0, 0, 1, 0));
            var ring2 = Teilstrecke(Rohr(netz, 1, 0, 1, 1));
            var durchgang = Teilstrecke(Rohr(netz, 0, 0, 0, 1));
            var zapfstelle = new AuslaufVentilPw();
            // The tap sits at (3,0,0), the far end of the connection pipe below, so the two share
            // a node and that section belongs to this consumer.
            netz.AddObject(zapfstelle, new PointWithMedium(3, 0, 0, Medium.Trinkwasserkalt));
            var anschluss = Teilstrecke(Rohr(netz, 1, 0, 3, 0), zapfstelle);
            var teilstrecken = new Teilstrecke[] { ring1, ring2, durchgang, anschluss };

            // Only ring1 and ring2 form the ring, with durchgang as its through section; anschluss
            // is in no ring.
            var stückliste = Generator().ErzeugeStückliste(Ergebnis(teilstrecken, Ring(durchgang, ring1, ring2)), "Trinkwasser", "plan.dwg");

            var rohre = stückliste.Where(s => s.DatanormLink.ArtikelId == "VA18").ToArray();
            Assert.Equal(4, rohre.Length);
            // Three of the four pipes carry the through section's id as Ring.Id: the two ring
            // sections and the through section itself.
            Assert.Equal(3, rohre.Count(s => s.TryGetProperty("Ring.Id") == durchgang.TeilstreckenId));
            // The connection pipe is the single one without a ring id, and it carries the tap's
            // object id as its consumer.
            var anschlussRohr = rohre.Single(s => s.TryGetProperty("Ring.Id") == null);
            Assert.Equal(zapfstelle.ObjectId, anschlussRohr.GetProperty("Verbraucher.Id"));
            // Quantities add up to the pipe lengths: 1 + 1 + 1 + 2 = 5 metres, compared to six
            // decimals.
            Assert.Equal(5.0, rohre.Sum(s => s.Menge), 6);
        }

        [Fact]
        public void Bauteil_in_zwei_Ringleitungen_wird_abgelehnt()
        {
            var netz = new TestNetzwerk();
            var tstück = new Tstück();
            // The branch is set to the first connection, and each connection gets the cold-water
            // medium so that it matches the medium of the points and pipes added below.
            tstück.Merkmale.IndexVonAbzweig = 0;
            foreach (var a in tstück.Anschlüsse)
                a.Medium = Medium.Trinkwasserkalt;
            // The run ends lie 0.02 m apart at (0,0) and (0.02,0), with the branch between and
            // above them; the pipes below start at those run ends.
            netz.AddObject(tstück, new PointWithMedium(0, 0, 0, Medium.Trinkwasserkalt), new PointWithMedium(0.02, 0, 0, Medium.Trinkwasserkalt), new PointWithMedium(0.01, 0.01, 0, Medium.Trinkwasserkalt));
            // The T-piece exposes its parts as Einbauteile; the first two go into different
            // sections, so one component ends up in two rings.
            var segmente = tstück.Einbauteile.ToArray();
            var inRing1 = Teilstrecke(segmente[0], Rohr(netz, 0, 0, -1, 0));
            var inRing2 = Teilstrecke(segmente[1], Rohr(netz, 0.02, 0, 1, 0));
            var durchgang1 = Teilstrecke(Rohr(netz, -1, 0, -1, 1));
            var durchgang2 = Teilstrecke(Rohr(netz, 1, 0, 1, 1));

            // Each ring holds one section with a part of the T-piece and has its own through
            // section, so the two rings have different ids.
            var ergebnis = Ergebnis(new Teilstrecke[] { inRing1, inRing2, durchgang1, durchgang2 }, Ring(durchgang1, inRing1), Ring(durchgang2, inRing2));

            // The generator throws rather than pick one of the two ring ids for the shared
            // T-piece.
            var fehler = Assert.Throws<InvalidOperationException>(() => Generator().ErzeugeStückliste(ergebnis, "Trinkwasser", "plan.dwg"));
            Assert.Contains("Ringleitungs-Id nicht eindeutig", fehler.Message);
        }
    }
}
