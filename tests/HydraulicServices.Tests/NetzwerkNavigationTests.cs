/*
 * Checks NetworkVisitorMitCallback on a small network drawn along the x axis. The visitor starts
 * at one connection of the first pipe and calls the callback for each part it reaches through the
 * navigator's media. Rohr gives both connections and both end points the same medium, and pipes
 * are joined only by sharing an end point. The test collects the visited parts in order and
 * expects only the chain of cold-water pipes connected to the start.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Xunit;

namespace HydraulicServices.Tests
{
    public class NetzwerkNavigationTests
    {
        // A navigator of one trade, as the trade parts define them: it walks cold drinking water only.
        private class KaltwasserNavigator : NetworkNavigator
        {
            public override Medium[] BesuchbareMedien => new[] { Medium.Trinkwasserkalt };

            public override bool IstSammelNetzwerkNavigator => false;
        }

        private static BauteilMitZweiAnschlüssen Rohr(TestNetzwerk netz, double x1, double x2, Medium medium = Medium.Trinkwasserkalt)
        {
            var rohr = new BauteilMitZweiAnschlüssen();
            rohr.Anschluss1.Medium = medium;
            rohr.Anschluss2.Medium = medium;
            netz.AddObject(rohr, new PointWithMedium(x1, 0, 0, medium), new PointWithMedium(x2, 0, 0, medium));
            return rohr;
        }

        [Fact]
        public void Visitor_WalksFromTheStartAlongConnectedPipesOfItsMedium_AndReportsEachOnce()
        {
            var netz = new TestNetzwerk();
            var rohr1 = Rohr(netz, 0, 1);
            var rohr2 = Rohr(netz, 1, 2);
            var rohr3 = Rohr(netz, 2, 3);
            // No end point is shared with the chain, so this pipe is never reached.
            var abseits = Rohr(netz, 5, 6);
            // Shares point 3 with rohr3 but carries heating water, so only the medium keeps it out
            // of the visit.
            var heizung = Rohr(netz, 3, 4, Medium.Heizwasser);
            var besucht = new List<Einbauteil>();

            // Every callback returns true, and the test expects BesucheNetzwerk to return true as
            // well.
            var ergebnis = new NetworkVisitorMitCallback().BesucheNetzwerk(netz, new KaltwasserNavigator(),
                new[] { new MediumAnschlüsse(Medium.Trinkwasserkalt, new[] { rohr1.Anschluss1 }) },
                info => { besucht.Add(info.AktuellesEinbauteil); return true; });

            Assert.True(ergebnis);
            // The expected order follows the chain outward from the start, and each pipe appears
            // once.
            Assert.Equal(new Einbauteil[] { rohr1, rohr2, rohr3 }, besucht);
            Assert.DoesNotContain(abseits, besucht);
            Assert.DoesNotContain(heizung, besucht);
        }
    }
}
