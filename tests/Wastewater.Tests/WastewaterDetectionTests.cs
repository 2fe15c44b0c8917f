using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Navigation;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Xunit;

namespace Wastewater.Tests
{
    /// <summary>
    /// Section detection of a drainage network with the wastewater navigation (209): the drainage
    /// pipes are walked from the sewer connection, the vent pipes from where they meet the drainage.
    /// </summary>
    public class WastewaterDetectionTests
    {
        private static PipeSegment Rohr(TestNetzwerk netz, Medium medium, double x1, double z1, double x2, double z2)
        {
            var rohr = new PipeSegment { Medium = medium };
            netz.AddObject(rohr, new PointWithMedium(x1, 0, z1), new PointWithMedium(x2, 0, z2));
            return rohr;
        }

        private static AbwasserTeilstrecke[] Erkenne(TestNetzwerk netz)
        {
            // The parameter as the calculation core builds it.
            var parameter = new AbwasserNetzwerkNavigationsParameter(new AbwasserAnschlussErmittlungsFilter(), new AbwasserNavigator(), new LüftungsAnschlussErmittlungsFilter(), new LüftungsNavigator());
            var visitor = new TeilstreckenVisitor<AbwasserTeilstrecke>(new TeilstreckenFactory<AbwasserTeilstrecke>(AbwasserTeilstrecke.CreateAbwasserTeilstrecke));
            return new TeilstreckenErkennungsRegel<AbwasserTeilstrecke>(visitor, new MessageCollection()).ErkenneTeilstrecken(netz, parameter).ToArray();
        }

        private static TestNetzwerk Kanal(out AnbindungsKanal kanal)
        {
            var netz = new TestNetzwerk();
            kanal = new AnbindungsKanal();
            kanal.Anschlüsse.Single().Medium = Medium.Undefined;
            netz.AddObject(kanal, new PointWithMedium(0, 0, 0));
            return netz;
        }

        [Fact]
        public void Grundleitung_Fallleitung_Anschlussleitung_und_Lueftung_werden_Teilstrecken()
        {
            var netz = Kanal(out var kanal);
            var grund = Rohr(netz, Medium.Schmutzwasser, 0, 0, 5, 0);
            var fall1 = Rohr(netz, Medium.Schmutzwasser, 5, 0, 5, 3);
            var fall2 = Rohr(netz, Medium.Schmutzwasser, 5, 3, 5, 6);
            var anschluss = Rohr(netz, Medium.Schmutzwasser, 5, 3, 6, 3);
            var lüftung = Rohr(netz, Medium.Luft, 5, 6, 5, 8);
            netz.AddObject(new Lüftungsendpunkt(), new PointWithMedium(5, 0, 8));

            var teilstrecken = Erkenne(netz);

            Assert.Equal(5, teilstrecken.Length);
            Assert.Contains(teilstrecken, ts => ts.Einbauteile.SequenceEqual(new[] { kanal }));
            // Ground pipe and lower stack meet at no branch, so they form one section up to the branch.
            var unten = teilstrecken.Single(ts => ts.Einbauteile.SequenceEqual(new Einbauteil[] { grund, fall1 }));
            var oben = teilstrecken.Single(ts => ts.Einbauteile.SequenceEqual(new[] { fall2 }));
            var abzweig = teilstrecken.Single(ts => ts.Einbauteile.SequenceEqual(new[] { anschluss }));
            Assert.Same(unten.EndNode, oben.StartNode);
            Assert.Same(unten.EndNode, abzweig.StartNode);
            Assert.All(new[] { unten, oben, abzweig }, ts => Assert.Equal(Medium.Schmutzwasser, ts.Medium));
            // The vent is walked by its own navigator, starting where it meets the stack.
            var lüftungsStrecke = teilstrecken.Single(ts => ts.Einbauteile.SequenceEqual(new[] { lüftung }));
            Assert.Equal(Medium.Luft, lüftungsStrecke.Medium);
            Assert.Same(oben.EndNode, lüftungsStrecke.StartNode);
        }

        [Fact]
        public void Nicht_angeschlossene_Leitungen_und_fremde_Medien_werden_nicht_erfasst()
        {
            var netz = Kanal(out _);
            var grund = Rohr(netz, Medium.Schmutzwasser, 0, 0, 5, 0);
            // Drinking water at the end of the drainage is not walked.
            Rohr(netz, Medium.Trinkwasserkalt, 5, 0, 6, 0);
            // A vent pipe that meets no drainage component and has no vent start piece starts nothing.
            Rohr(netz, Medium.Luft, 20, 0, 20, 2);

            var teilstrecken = Erkenne(netz);

            Assert.Equal(2, teilstrecken.Length);
            Assert.Contains(teilstrecken, ts => ts.Einbauteile.SequenceEqual(new[] { grund }));
            Assert.DoesNotContain(teilstrecken, ts => ts.Medium == Medium.Luft || ts.Medium == Medium.Trinkwasserkalt);
        }
        [Fact]
        public void Kreuzung_wird_Kreuzstueck_mit_den_Seitenleitungen_als_Abzweigen()
        {
            // Two connection pipes join the stack at the same height from opposite sides.
            var netz = Kanal(out _);
            Rohr(netz, Medium.Schmutzwasser, 0, 0, 5, 0);
            var unten = Rohr(netz, Medium.Schmutzwasser, 5, 0, 5, 3);
            var oben = Rohr(netz, Medium.Schmutzwasser, 5, 3, 5, 6);
            var rechts = Rohr(netz, Medium.Schmutzwasser, 5, 3, 6, 3);
            var links = Rohr(netz, Medium.Schmutzwasser, 5, 3, 4, 3);

            new AbwasserKreuzstückErfassungsRegel().Execute(netz);

            var kreuzstück = Assert.Single(netz.Bauteile.OfType<AbwasserKreuzstück>());
            Assert.Equal(4, kreuzstück.AngeschlosseneBauteile.Count());
            // The straight pair is the stack; the side pipes are the branches.
            var abzweige = new[] { kreuzstück.AnschlussAbzweig1, kreuzstück.AnschlussAbzweig2 }
                .Select(a => a.AngeschlosseneAnschlüsse.Single().Einbauteil).ToArray();
            Assert.Equal(new[] { links, rechts }.OrderBy(r => r.ObjectId), abzweige.OrderBy(r => r.ObjectId));
            Assert.All(kreuzstück.Einbauteile, s => Assert.Equal(Medium.Schmutzwasser, s.Medium));

            // Detection walks through the fitting: stack above and both branches are sections of their own.
            var teilstrecken = Erkenne(netz);
            Assert.Contains(teilstrecken, ts => ts.Einbauteile.Contains(oben) && !ts.Einbauteile.Contains(unten));
            Assert.Contains(teilstrecken, ts => ts.Einbauteile.Contains(links) && !ts.Einbauteile.Contains(rechts));

            // Once a pipe is removed, the next run takes the generated fitting out again.
            netz.RemoveBauteil(links);
            new AbwasserKreuzstückErfassungsRegel().Execute(netz);
            Assert.Empty(netz.Bauteile.OfType<AbwasserKreuzstück>());
        }
    }
}
