using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Kernel;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Messages.Contracts;
using Xunit;

namespace Trinkwasser.Tests
{
    /// <summary>
    /// The drinking-water kernel on a small drawn network: the house connection feeds a tee; one leg
    /// runs to a cold-water draw-off point, the other to a storage water heater whose hot-water
    /// outlet feeds a hot-water draw-off point. The host hands in its repositories; here they hold
    /// no products (no product series, no standard flows).
    /// </summary>
    public class RechenkernTests
    {
        private class Bauteile : IComponentRepository
        {
            public IEnumerable<IComponent> Components => new IComponent[0];
            public IComponent GetComponent(Talrovel.Core.BauteilLibrary.Model.ComponentId componentId) => throw new KeyNotFoundException();
            public IComponent TryGetComponent(Talrovel.Core.BauteilLibrary.Model.ComponentId componentId) => null;
        }

        private class Produktfolgen : IProduktfolgeProvider
        {
            public Produktfolge TryGetProduktfolge(Talrovel.Common.Domaintypes.DatanormLink festgelegterDatanormLink, string festgelegteProduktfolgeId, string bauteilSymbolId) => null;
        }

        private class Produktdaten : IProductData
        {
            public Talrovel.Material.TechnicalData.Repositories.ITechnischeDatenRepository TechnischeDatenRepository => null;
            public Talrovel.Material.TechnicalData.Vdi3805Provider.Contracts.IVdiRepository VdiRepository => null;
            public IProduktfolgeProvider ProduktfolgeProvider { get; } = new Produktfolgen();
            public Talrovel.Material.ProductSeries.Contracts.IProduktfolgenGruppenRepository ProduktfolgenGruppenRepository => null;
            public Talrovel.Material.ProductSeries.Contracts.IProduktfolgenGruppenInfoRepository ProduktfolgenGruppenInfoRepository => null;
        }

        private class Produktdienste : IProductServices
        {
            public IAdapterErmittlungsService AdapterErmittlungsService => null;
            public Talrovel.Material.TechnicalData.RohreFormstücke.IRohrKupplungsErmittlungsService RohrKupplungsErmittlungsService => null;
            public Talrovel.Material.TechnicalData.RohreFormstücke.IVerzweigungsBauteilProduktErmittlungsService VerzweigungsBauteilProduktErmittlungsService => null;
            public IFormstückErmittlung FormstückErmittlungsService => null;
            public IAnschlussKompatibilitätsService AnschlussKompatibilitätsService => null;
        }

        private class Normvolumenströme : INormVolumenstromRepository
        {
            public VolumenstromUndFließdruck TryGetVolumenstromUndFließdruck(string verbraucherVariante) => null;
        }

        private static readonly TrinkwasserErfassungOptionen Optionen = new TrinkwasserErfassungOptionen(
            Länge.Zero, new SymbolToPrefixMappingOptionen[0], false, new ProbenahmeValidierungsOptionen(ProbenahmeValidierung.Nein));

        private static void Rohr(TestNetzwerk netz, Medium medium, double x1, double y1, double x2, double y2)
        {
            netz.AddObject(new PipeSegment { Medium = medium }, new PointWithMedium(x1, y1, 0, medium), new PointWithMedium(x2, y2, 0, medium));
        }

        private static void Medium(IEnumerable<Anschluss> anschlüsse, Medium medium)
        {
            foreach (var anschluss in anschlüsse) anschluss.Medium = medium;
        }

        // start (0,0) -> tee at x=2 -> cold draw-off at (4,0); tee leg -> heater PWC (2,2), PWH (2,3) -> hot draw-off at (4,3)
        private static TestNetzwerk KaltUndWarm(bool mitStartbauteil = true)
        {
            var netz = new TestNetzwerk();
            if (mitStartbauteil)
            {
                var start = new StartBauteil();
                Medium(start.Anschlüsse, Talrovel.Common.Domaintypes.Hydraulik.Medium.PWC);
                netz.AddObject(start, new PointWithMedium(0, 0, 0, Talrovel.Common.Domaintypes.Hydraulik.Medium.PWC));
            }
            var pwc = Talrovel.Common.Domaintypes.Hydraulik.Medium.PWC;
            var pwh = Talrovel.Common.Domaintypes.Hydraulik.Medium.PWH;
            Rohr(netz, pwc, 0, 0, 1.9, 0);
            var tstück = new Tstück();
            Medium(tstück.Einbauteile.SelectMany(e => e.Anschlüsse), pwc);
            netz.AddObject(tstück, new PointWithMedium(1.9, 0, 0, pwc), new PointWithMedium(2.1, 0, 0, pwc), new PointWithMedium(2, 0.1, 0, pwc));
            Rohr(netz, pwc, 2.1, 0, 4, 0);
            var kalt = new EinzelVerbraucherPwc();
            Medium(kalt.Anschlüsse, pwc);
            netz.AddObject(kalt, new PointWithMedium(4, 0, 0, pwc));
            Rohr(netz, pwc, 2, 0.1, 2, 2);
            var erwärmer = new SpeicherTrinkwasserErwärmer();
            Medium(erwärmer.PwcEingangsBauteil.Anschlüsse, pwc);
            Medium(erwärmer.PwhAusgangsBauteil.Anschlüsse, pwh);
            netz.AddObject(erwärmer, new PointWithMedium(2, 2, 0, pwc), new PointWithMedium(2, 3, 0, pwh));
            Rohr(netz, pwh, 2, 3, 4, 3);
            var warm = new EinzelVerbraucherPwh();
            Medium(warm.Anschlüsse, pwh);
            netz.AddObject(warm, new PointWithMedium(4, 3, 0, pwh));
            return netz;
        }

        private static TrinkwasserRechenkern Rechenkern(List<IMessage> meldungen)
        {
            var kern = new TrinkwasserRechenkern(new Bauteile(), new Produktdaten(), new Produktdienste(), new Normvolumenströme());
            kern.PublishMessage += (sender, e) => meldungen.AddRange(e.Messages);
            return kern;
        }

        [Fact]
        public void The_kernel_splits_a_cold_and_hot_water_network_into_typed_sections()
        {
            var meldungen = new List<IMessage>();

            var modell = Rechenkern(meldungen).BerechneTeilstreckenModell(KaltUndWarm(), Optionen, new RohrOptions(null, null));

            var teilstrecken = modell.AlleTeilstrecken.ToArray();
            Assert.Equal(4, teilstrecken.Length);
            var hausanschluss = Assert.Single(teilstrecken, ts => ts.Bauteile.OfType<StartBauteil>().Any());
            Assert.Equal(Talrovel.Common.Domaintypes.Hydraulik.Medium.PWC, hausanschluss.Medium);
            Assert.Equal((TeilstreckenTyp)TeilstreckenTyp.Trinkwasser.HausanschlussLeitung, hausanschluss.Merkmale.TeilstreckenTyp);
            // both draw-off points and the heater inlet hang on their own single feed
            var einzelzuleitungen = teilstrecken.Except(new[] { hausanschluss }).ToArray();
            Assert.All(einzelzuleitungen, ts => Assert.Equal((TeilstreckenTyp)TeilstreckenTyp.Trinkwasser.EinzelZuleitung, ts.Merkmale.TeilstreckenTyp));
            Assert.Equal(2, einzelzuleitungen.Count(ts => ts.Medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.PWC));
            var warmwasser = Assert.Single(einzelzuleitungen, ts => ts.Medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.PWH);
            Assert.Single(warmwasser.Bauteile.OfType<EinzelVerbraucherPwh>());
            Assert.DoesNotContain(meldungen, m => m.Level >= MessageLevel.Error);
        }

        [Fact]
        public void A_network_without_a_house_connection_is_refused_and_the_error_is_published()
        {
            var meldungen = new List<IMessage>();

            Assert.Throws<FatalServiceException>(() => Rechenkern(meldungen).BerechneTeilstreckenModell(KaltUndWarm(mitStartbauteil: false), Optionen, new RohrOptions(null, null)));

            var fehler = Assert.Single(meldungen, m => m.Level >= MessageLevel.Error);
            Assert.Contains("PWC", fehler.Text);
        }
    }
}
