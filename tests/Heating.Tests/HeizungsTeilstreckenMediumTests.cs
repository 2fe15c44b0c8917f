/*
 * Detects heating supply sections on a drawn supply-only network, in which a transfer point feeds
 * two radiators through a bare junction of three pipes at (2, 0), and then lets the medium rule
 * set each section's medium. The heating tee rule runs first and changes the network, and section
 * detection then walks from the supply connections that the heating supply filter and navigator
 * pick. The medium rule runs on the detected sections afterwards. Detection and the medium rule
 * report into one shared message collection, which must hold no errors at the end.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Services.Erkennung;
using Talrovel.Core.Hydraulic.Heizung.Services.Navigation;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Xunit;

namespace Heating.Tests
{
    /// <summary>
    /// The medium of heating sections as the model detection sets it: the tee that the heating tee
    /// rule puts into a branch and the inner node of the heat source with its pump preset no
    /// medium, so the supply sections through them keep the medium of their pipes.
    /// </summary>
    public class HeizungsTeilstreckenMediumTests
    {
        private class Navigation : NetzwerkNavigationsParameter
        {
            /// <summary>
            /// A single sub-network is navigated: the heating supply, from the connections the
            /// heating supply filter selects.
            /// </summary>
            public Navigation() : base(new[] { new SubNetzwerkNavigationsParameter(new HeizungsVorlaufAnschlussErmittlungsFilter(), new HeizungsVorlaufNavigator()) }) { }
        }

        private static void Rohr(TestNetzwerk netz, double x1, double y1, double x2, double y2)
        {
            // Every pipe carries the supply medium on the segment and at both end points, all at z
            // = 0.
            var rohr = new PipeSegment { Medium = Medium.HeizwasserVorlauf };
            netz.AddObject(rohr, new PointWithMedium(x1, y1, 0, Medium.HeizwasserVorlauf), new PointWithMedium(x2, y2, 0, Medium.HeizwasserVorlauf));
        }

        [Fact]
        public void SupplySectionsThroughTheSourceAndAGeneratedTeeKeepTheirMedium()
        {
            var netz = new TestNetzwerk();
            // The transfer point's return sits 0.5 m below and nothing is drawn there, so only the
            // supply side forms sections.
            netz.AddObject(new HeizungsAnfangsÜbergabePunkt(), new PointWithMedium(0, 0, 0, Medium.HeizwasserVorlauf), new PointWithMedium(0, 0, -0.5, Medium.HeizwasserRücklauf));
            Rohr(netz, 0, 0, 2, 0);
            Rohr(netz, 2, 0, 6, 0);
            // This third pipe meets the first two at (2, 0), where no tee is drawn.
            Rohr(netz, 2, 0, 2, 3);
            netz.AddObject(new HeizKörper(), new PointWithMedium(6, 0, 0, Medium.HeizwasserVorlauf), new PointWithMedium(6, 0, -0.5, Medium.HeizwasserRücklauf));
            netz.AddObject(new HeizKörper(), new PointWithMedium(2, 3, 0, Medium.HeizwasserVorlauf), new PointWithMedium(2, 3, -0.5, Medium.HeizwasserRücklauf));

            // Runs before detection so that the junction at (2, 0) holds a branch component at
            // which the sections split.
            new HeizungsTstückErfassungsRegel().Execute(netz);
            var visitor = new TeilstreckenVisitor<Teilstrecke>(
                new TeilstreckenFactory<Teilstrecke>((e, m, a1, a2, a3, a4, id) => new Teilstrecke(e, m, a1, a2, a3, a4, id)));
            var meldungen = new MessageCollection();
            var teilstrecken = new TeilstreckenErkennungsRegel<Teilstrecke>(visitor, meldungen).ErkenneTeilstrecken(netz, new Navigation()).ToArray();

            // Works on the detected sections only and reports into the same collection as
            // detection did.
            new TeilstreckenMediumBestimmungsRegel(meldungen).SetzeTeilstreckenMediumWennEindeutig(teilstrecken);

            // the source's section up to the tee and one section from the tee to each radiator
            Assert.Equal(3, teilstrecken.Length);
            // The section from the source carries both the generated branch segment and the
            // transfer point itself.
            Assert.Contains(teilstrecken, ts => ts.Einbauteile.OfType<VerzweigungsSegment>().Any() && ts.Einbauteile.Any(e => e.HauptBauteil is HeizungsAnfangsÜbergabePunkt));
            Assert.DoesNotContain(meldungen, m => m.Level >= MessageLevel.Error);
            Assert.All(teilstrecken, ts => Assert.Equal(Medium.HeizwasserVorlauf, ts.Medium));
        }
    }
}
