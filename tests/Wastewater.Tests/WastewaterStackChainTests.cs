/*
 * Builds one flow path of connection pipe, upper stack, offset, lower stack and collecting pipe,
 * and runs both stack-chain detections of FallleitungsKettenErkennungsService on it. The full
 * detection maps each stack and offset section to one shared chain that sorts them into stack and
 * offset sections. The split detection gives the upper stack its own chain and puts the offset
 * with the lower stack.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten;
using Talrovel.Core.Hydraulic.Abwasser.TestInfrastructure.TestKlassen;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Xunit;

namespace Wastewater.Tests
{
    /// <summary>
    /// The stack chains (209) that the stack sizing works on: stack and offset sections in a row
    /// along a flow path form one chain; the split at offsets opens a new chain at each offset.
    /// </summary>
    public class WastewaterStackChainTests
    {
        [Fact]
        public void Fallleitung_mit_Verzug_ist_eine_Kette_und_wird_am_Verzug_geteilt()
        {
            var knoten = Enumerable.Range(0, 6).Select(i => new TeilstreckenNode("K" + i)).ToArray();
            // Section i runs from node i to node i + 1, so the five sections form one connected
            // line; no length is set.
            AbwasserTestTeilstrecke Strecke(TeilstreckenTyp.Abwasser typ, int i)
            {
                var teilstrecke = new AbwasserTestTeilstrecke(new Einbauteil[0], knoten[i], knoten[i + 1], medium: Medium.Sammelleitung);
                teilstrecke.Merkmale.TeilstreckenTyp = typ;
                return teilstrecke;
            }
            // In flow direction: connection pipe, upper stack, offset, lower stack, collecting pipe.
            var anschluss = Strecke(TeilstreckenTyp.Abwasser.Einzelanschlussleitung, 0);
            var oben = Strecke(TeilstreckenTyp.Abwasser.Fallleitung, 1);
            var verzug = Strecke(TeilstreckenTyp.Abwasser.Fallleitungsverzug, 2);
            var unten = Strecke(TeilstreckenTyp.Abwasser.Fallleitung, 3);
            var sammel = Strecke(TeilstreckenTyp.Abwasser.Sammelleitung, 4);
            // Listed against the flow, collecting pipe first.
            var fließweg = new FreispiegelFließweg(new GesamtFließweg(new Teilstrecke[] { sammel, unten, verzug, oben, anschluss }));
            var service = new FallleitungsKettenErkennungsService();

            var ganz = service.ErmittleVollständigeFallleitungsKetten(new[] { fließweg });
            // Dictionary key order is not part of the contract, so both sides are sorted by hash
            // code; the connection and collecting pipes are not keys.
            Assert.Equal(new[] { oben, verzug, unten }.OrderBy(t => t.GetHashCode()), ganz.Keys.OrderBy(t => t.GetHashCode()));
            var kette = ganz[oben];
            Assert.Same(kette, ganz[unten]);
            Assert.Equal(new[] { oben, unten }.OrderBy(t => t.GetHashCode()), kette.FallleitungsTeilstrecken.OrderBy(t => t.GetHashCode()));
            Assert.Equal(new[] { verzug }, kette.FallleitungsverzugsTeilstrecken);

            var geteilt = service.ErmittleFallleitungsKettenMitSplitBeiVerzug(new[] { fließweg });
            // The split starts a new chain at the offset, separating the upper stack from the
            // offset and lower stack.
            Assert.NotSame(geteilt[oben], geteilt[unten]);
            Assert.Same(geteilt[verzug], geteilt[unten]);
        }
    }
}
