/*
 * Checks the pipe network model with TestNetzwerk: parts joined by position or by node id, the
 * order of a section's parts by flow direction, rejected connections, removal of parts and nodes,
 * and medium compatibility of connections. Most tests start from two pipes that share one node and
 * inspect the parts and nodes the network reports.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Exceptions;
using Xunit;

namespace PipeNetwork.Tests
{
    public class PipeNetworkModelTests
    {
        // Two pipes in a row, (0,0,0)-(3,4,0)-(3,4,2), added by position: the shared end becomes one node.
        private static (TestNetzwerk netz, BauteilMitZweiAnschlüssen rohr1, BauteilMitZweiAnschlüssen rohr2) ZweiRohre()
        {
            var netz = new TestNetzwerk();
            var rohr1 = new BauteilMitZweiAnschlüssen();
            var rohr2 = new BauteilMitZweiAnschlüssen();
            netz.AddObject(rohr1, new PointWithMedium(0, 0, 0, Medium.Trinkwasserkalt), new PointWithMedium(3, 4, 0, Medium.Trinkwasserkalt));
            netz.AddObject(rohr2, new PointWithMedium(3, 4, 0, Medium.Trinkwasserkalt), new PointWithMedium(3, 4, 2, Medium.Trinkwasserkalt));
            return (netz, rohr1, rohr2);
        }

        [Fact]
        public void PipesAddedByPosition_ShareTheNodeAtTheCommonPoint()
        {
            var (netz, rohr1, rohr2) = ZweiRohre();

            // The network gives the parts the ids #1 and #2; they are sorted because the order of
            // Bauteile is not part of the check.
            Assert.Equal(new[] { "#1", "#2" }, netz.Bauteile.Select(b => b.ObjectId).OrderBy(i => i));
            // Three nodes: both ends of the first pipe plus the far end of the second, with the
            // shared point counted once.
            Assert.Equal(3, netz.Nodes.Count());
            Assert.Same(rohr1.Anschluss2.Node, rohr2.Anschluss1.Node);
            Assert.True(rohr1.IsConnectedTo(rohr2));
            Assert.Contains(rohr2, rohr1.AngeschlosseneBauteile);
            // Length is the distance between the end points: (0,0,0)-(3,4,0) gives 5 and
            // (3,4,0)-(3,4,2) gives 2.
            Assert.Equal(5.0, rohr1.Länge.InMeter, 6);
            Assert.Equal(2.0, rohr2.Länge.InMeter, 6);
        }

        [Fact]
        public void SectionParts_FollowTheFlowDirection()
        {
            var (_, rohr1, _) = ZweiRohre();
            var adapter = new BauteilMitZweiAnschlüssen();
            // An adapter at the first connection comes before the pipe when flow runs from start
            // to end, and after it otherwise.
            rohr1.Anschluss1.Adapters = new[] { adapter };

            Assert.Equal(new Einbauteil[] { adapter, rohr1 }, rohr1.GetTeilstreckenEinbauteile(Fließrichtung.VonStartNachEnde));
            Assert.Equal(new Einbauteil[] { rohr1, adapter }, rohr1.GetTeilstreckenEinbauteile(Fließrichtung.VonEndeNachStart));
            // Marking the second connection as the one nearer the section start flips the order
            // for the same flow direction.
            rohr1.IstAnschluss2NäherAlsAnschluss1AnTeilstreckenStartKnoten = true;
            Assert.Equal(new Einbauteil[] { rohr1, adapter }, rohr1.GetTeilstreckenEinbauteile(Fließrichtung.VonStartNachEnde));
        }

        [Fact]
        public void ConnectingAPartTwiceToOneNodeOrToTheWrongNodeCount_IsRejected()
        {
            var netz = new TestNetzwerk();
            var knoten = netz.CreateNode("K1");

            // Both ends on K1, or three node ids for a part with two connections, is refused.
            Assert.Throws<ConnectionNotAllowedException>(() => netz.AddObject(new BauteilMitZweiAnschlüssen(), "K1", "K1"));
            Assert.Throws<ConnectionNotAllowedException>(() => netz.AddObject(new BauteilMitZweiAnschlüssen(), "K1", "K2", "K3"));
            // After the refusals neither part is in the network and K1 has no connections, so
            // nothing is left half connected.
            Assert.Empty(netz.Bauteile);
            Assert.Empty(knoten.Anschlüsse);
        }

        [Fact]
        public void APartAlreadyInTheNetwork_IsRejected()
        {
            var (netz, rohr1, _) = ZweiRohre();

            // A new part carrying the id of one already present is refused.
            Assert.Throws<InvalidBauteilException>(() => netz.AddObject(new BauteilMitZweiAnschlüssen { ObjectId = rohr1.ObjectId }, "X1", "X2"));
        }

        [Fact]
        public void RemovingAPipe_LeavesItsEndNodeUnusedUntilDeleted()
        {
            var (netz, rohr1, rohr2) = ZweiRohre();

            // Removing the part leaves its far end node in place until DeleteUnusedNodes clears
            // it; after that two nodes remain.
            netz.RemoveBauteil(rohr2.ObjectId);
            netz.DeleteUnusedNodes();

            Assert.Same(rohr1, netz.Bauteile.Single());
            Assert.Equal(2, netz.Nodes.Count());
            Assert.False(rohr1.IsConnectedTo(rohr2));
        }

        [Fact]
        public void RemovingAGeneratedPartWithAnOpenEnd_DetachesIt()
        {
            var (netz, rohr1, rohr2) = ZweiRohre();
            var übergang = new BauteilMitZweiAnschlüssen { IstGeneriertesBauteil = true };
            // NetworkNode.Ignore leaves the first connection open; the second joins the end node
            // of rohr2.
            netz.AddObject(übergang, NetworkNode.Ignore, rohr2.Anschluss2.Node.NodeId);

            // Removing the generated part leaves both pipes in place and detaches its connection,
            // whose node becomes null.
            netz.RemoveBauteil(übergang);

            Assert.Equal(new[] { "#1", "#2" }, netz.Bauteile.Select(b => b.ObjectId).OrderBy(i => i));
            Assert.Null(übergang.Anschluss2.Node);
        }

        [Fact]
        public void Media_DifferentKnownMediaDoNotMatch_UnspecifiedMatchesAll_RawWaterCoolingOnlyItself()
        {
            var (_, rohr1, _) = ZweiRohre();
            var anschluss = rohr1.Anschluss1;
            anschluss.Medium = Medium.Trinkwasserkalt;

            // A known medium accepts Unspecified, and a connection set to Unspecified accepts
            // Heizwasser but not the raw-water cooling medium.
            Assert.True(anschluss.IsMediumCompatible(Medium.Unspecified));
            Assert.False(anschluss.IsMediumCompatible(Medium.Heizwasser));
            anschluss.Medium = Medium.Unspecified;
            Assert.True(anschluss.IsMediumCompatible(Medium.Heizwasser));
            Assert.False(anschluss.IsMediumCompatible(Medium.RohstoffeRohwasserkühlung));
        }
    }
}
