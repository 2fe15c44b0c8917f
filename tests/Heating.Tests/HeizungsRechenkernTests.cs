using System;
using System.Collections.Generic;
using System.Linq;
using Moq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Kernel;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Messages.Contracts;
using Xunit;

namespace Heating.Tests
{
    /// <summary>
    /// The heating kernel (175) on a drawn network: a heat source with its pump feeds two radiators
    /// through supply and return pipes; the kernel hands every message of a run to its listeners.
    /// </summary>
    public class HeizungsRechenkernTests
    {
        private static void Rohr(TestNetzwerk netz, Medium medium, double x1, double y1, double z1, double x2, double y2, double z2)
        {
            var rohr = new PipeSegment { Medium = medium };
            netz.AddObject(rohr, new PointWithMedium(x1, y1, z1, medium), new PointWithMedium(x2, y2, z2, medium));
        }

        private static void Heizkörper(TestNetzwerk netz, double x, double y, double kW)
        {
            var heizkörper = new HeizKörper();
            heizkörper.Merkmale.Leistung = Leistung.FromKW(kW);
            netz.AddObject(heizkörper, new PointWithMedium(x, y, 0, Medium.HeizwasserVorlauf), new PointWithMedium(x, y, -0.5, Medium.HeizwasserRücklauf));
        }

        /// <summary>
        /// Supply at height 0, return 0.5 m below: the source at x = 0, a branch at x = 2 to a
        /// radiator at x = 6 and one at (2, 3), whose return pipe is left out.
        /// </summary>
        private static TestNetzwerk NetzMitOffenemHeizkörper()
        {
            var netz = new TestNetzwerk();
            netz.AddObject(new HeizungsAnfangsÜbergabePunkt(), new PointWithMedium(0, 0, 0, Medium.HeizwasserVorlauf), new PointWithMedium(0, 0, -0.5, Medium.HeizwasserRücklauf));
            Rohr(netz, Medium.HeizwasserVorlauf, 0, 0, 0, 2, 0, 0);
            Rohr(netz, Medium.HeizwasserVorlauf, 2, 0, 0, 6, 0, 0);
            Rohr(netz, Medium.HeizwasserVorlauf, 2, 0, 0, 2, 3, 0);
            Heizkörper(netz, 6, 0, 1.5);
            Heizkörper(netz, 2, 3, 1.0);
            Rohr(netz, Medium.HeizwasserRücklauf, 6, 0, -0.5, 0, 0, -0.5);
            return netz;
        }

        [Fact]
        public void RadiatorWithoutReturnIsPublishedAsError()
        {
            var kern = new HeizungsRechenkern(new Mock<IComponentRepository>().Object, new Mock<IProductData>().Object, new Mock<IProductServices>().Object);
            var veröffentlicht = new List<IMessage[]>();
            kern.PublishMessage += (s, e) => veröffentlicht.Add(e.Messages);
            var optionen = new HeizungsErfassungsOptionen(new SymbolToPrefixMappingOptionen[0], false);

            // the flow path check stops the detection, and the messages still reach the listener
            Assert.ThrowsAny<Exception>(() => kern.BerechneTeilstreckenModell(NetzMitOffenemHeizkörper(), optionen, null));
            var meldung = Assert.Single(Assert.Single(veröffentlicht), m => m.Level >= MessageLevel.Error);
            Assert.Equal("HZ_VerbraucherNichtVollständigAngeschlossen", meldung.MessageId);

            // each run publishes only its own messages
            Assert.ThrowsAny<Exception>(() => kern.BerechneTeilstreckenModell(NetzMitOffenemHeizkörper(), optionen, null));
            Assert.Equal(2, veröffentlicht.Count);
            Assert.Single(veröffentlicht[1], m => m.Level >= MessageLevel.Error);
        }
    }
}
