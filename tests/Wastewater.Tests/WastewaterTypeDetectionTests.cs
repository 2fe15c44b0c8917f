using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.Teilstrecken.Split;
using Talrovel.Core.Hydraulic.Abwasser.Services.Navigation;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Xunit;

namespace Wastewater.Tests
{
    /// <summary>
    /// Section types of a small drainage system (209's AbwasserTeilstreckenTypErmittlungsRegel), on the
    /// sections and flow paths that the model detection finds before it: WC, washbasin and shower on
    /// their connection pipes, a collecting connection pipe to the stack, the stack down to the collecting
    /// pipe at its foot and the sewer connection.
    /// </summary>
    public class WastewaterTypeDetectionTests
    {
        private static PipeSegment Rohr(TestNetzwerk netz, Medium medium, double x1, double y1, double z1, double x2, double y2, double z2)
        {
            var rohr = new PipeSegment { Medium = medium };
            netz.AddObject(rohr, new PointWithMedium(x1, y1, z1), new PointWithMedium(x2, y2, z2));
            return rohr;
        }

        private static EntwässerungsObjekt Objekt(TestNetzwerk netz, double x, double y, double z)
        {
            var objekt = new EntwässerungsObjekt();
            netz.AddObject(objekt, new PointWithMedium(x, y, z));
            return objekt;
        }

        [Fact]
        public void Einzel_und_Sammelanschluss_Fall_und_Sammelleitung_bekommen_ihre_Typen()
        {
            var netz = new TestNetzwerk();
            var kanal = new AnbindungsKanal();
            netz.AddObject(kanal, new PointWithMedium(0, 0, 0));
            var grund = Rohr(netz, Medium.Abwasser, 0, 0, 0, 6, 0, 0);
            var fall = Rohr(netz, Medium.Abwasser, 6, 0, 0, 6, 0, 3);
            var sammel1 = Rohr(netz, Medium.Abwasser, 6, 0, 3, 7, 0, 3);
            var sammel2 = Rohr(netz, Medium.Abwasser, 7, 0, 3, 8, 0, 3);
            var wc = Rohr(netz, Medium.Abwasser, 8, 0, 3, 9, 0, 3);
            var waschtisch = Rohr(netz, Medium.Abwasser, 7, 0, 3, 7, 1, 3);
            var dusche = Rohr(netz, Medium.Abwasser, 8, 0, 3, 8, 1, 3);
            Objekt(netz, 9, 0, 3);
            Objekt(netz, 7, 1, 3);
            Objekt(netz, 8, 1, 3);

            var parameter = new AbwasserNetzwerkNavigationsParameter(new AbwasserAnschlussErmittlungsFilter(), new AbwasserNavigator(), new LüftungsAnschlussErmittlungsFilter(), new LüftungsNavigator());
            var visitor = new TeilstreckenVisitor<AbwasserTeilstrecke>(new TeilstreckenFactory<AbwasserTeilstrecke>(AbwasserTeilstrecke.CreateAbwasserTeilstrecke));
            var messages = new MessageCollection();
            var teilstrecken = new TeilstreckenErkennungsRegel<AbwasserTeilstrecke>(visitor, messages).ErkenneTeilstrecken(netz, parameter).ToArray();
            // The sewer connection carries no medium of its own: it takes the one of its pipe, as the model detection sets it.
            new TeilstreckenMediumBestimmungsRegel(messages).SetzeTeilstreckenMediumWennEindeutig(teilstrecken);
            // The drainage media of the pipes count as collecting media, so flow paths are found on them.
            Assert.All(teilstrecken, ts => Assert.True(ts.Medium.IstAbwasserSammelMedium(), ts.Medium + " " + string.Join(",", ts.Einbauteile)));
            var fließwege = new FließwegeErkennungsRegel(new TeilstreckenKettenErkennungsRegel()).ErkenneFließwege(teilstrecken).ToArray();
            Assert.Equal(3, fließwege.Length);
            // Sections are split where the pipe turns from vertical to horizontal, as the model detection does before typing.
            var gesplittet = new AbwasserTeilstreckenSplitRegel(messages).Split(fließwege, teilstrecken.Cast<Teilstrecke>().ToArray(), out var alle).ToArray();

            // The wastewater rules take each chain against the flow, sewer first (the order TeilstreckenInFließrichtung
            // reverses); 124's chain detection hands drainage chains on in flow direction, so they are turned here.
            new AbwasserTeilstreckenTypErmittlungsRegel(messages).ErkenneTeilstreckenTypen(gesplittet.Select(fw => new TeilstreckenKette(fw.Teilstrecken.Reverse())), alle);

            TeilstreckenTyp? Typ(PipeSegment rohr) => alle.Single(ts => ts.Einbauteile.Contains(rohr)).Merkmale.TeilstreckenTyp;
            Assert.Equal(TeilstreckenTyp.Abwasser.Einzelanschlussleitung, Typ(wc));
            Assert.Equal(TeilstreckenTyp.Abwasser.Einzelanschlussleitung, Typ(waschtisch));
            Assert.Equal(TeilstreckenTyp.Abwasser.Einzelanschlussleitung, Typ(dusche));
            Assert.Equal(TeilstreckenTyp.Abwasser.Sammelanschlussleitung, Typ(sammel1));
            Assert.Equal(TeilstreckenTyp.Abwasser.Fallleitung, Typ(fall));
            Assert.Equal(TeilstreckenTyp.Abwasser.Sammelleitung, Typ(grund));
        }
    }
}
