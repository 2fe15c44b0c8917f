/*
 * Puts single, unconnected parts into a test network and asks the start-connection filters where
 * each circulation or non-potable network begins. Every connection of the part is marked
 * "NotConnected", so the filters' variant for unconnected parts has to find the start. The
 * assertions check the medium of the start and of all its connections, and that the cold-water
 * circulation filter finds nothing at a heater.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoBox;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Rohrtrenner;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkNavigation;
using Talrovel.Core.PipeNetwork.Model;
using Xunit;

namespace Trinkwasser.Tests
{
    /// <summary>
    /// The circulation networks are walked from the heaters that feed them: a thermo box (a heater with
    /// circulation) is where the hot-water circulation begins, and no cold-water circulation starts there.
    /// </summary>
    public class NetzwerkNavigationTests
    {
        [Fact]
        public void The_hot_water_circulation_starts_at_the_circulation_connection_of_a_heater()
        {
            var netz = new TestNetzwerk();
            var thermoBox = new ThermoBox();
            // One label per connection, taken from Anschlüsse so the count matches whatever the
            // box has.
            netz.AddObject(thermoBox, thermoBox.Anschlüsse.Select(a => "NotConnected").ToArray());

            var pwhc = new PwhcAnschlussErmittlungsFilter().GetAnfangsAnschlüsseAuchFürUnverbundeneBauteile(netz).ToArray();
            var pwcc = new PwccAnschlussErmittlungsFilter().GetAnfangsAnschlüsseAuchFürUnverbundeneBauteile(netz).ToArray();

            var start = Assert.Single(pwhc);
            Assert.Equal(Medium.PWH_C, start.Medium);
            Assert.NotEmpty(start.Anschlüsse);
            Assert.All(start.Anschlüsse, a => Assert.Equal(Medium.PWH_C, a.Medium));
            // At a heater with hot-water circulation the cold-water circulation filter returns no
            // start at all.
            Assert.Empty(pwcc);
        }

        [Fact]
        public void The_non_potable_network_starts_behind_the_pipe_separator_on_its_non_potable_side()
        {
            var netz = new TestNetzwerk();
            var rohrtrenner = new RohrTrennerPwNpw();
            netz.AddObject(rohrtrenner, rohrtrenner.Anschlüsse.Select(a => "NotConnected").ToArray());

            // Only the NPW filter is asked here; the potable side of the separator is not checked.
            var npw = new NpwAnschlussErmittlungsFilter().GetAnfangsAnschlüsseAuchFürUnverbundeneBauteile(netz).ToArray();

            var start = Assert.Single(npw);
            Assert.Equal(Medium.NPW, start.Medium);
            Assert.All(start.Anschlüsse, a => Assert.Equal(Medium.NPW, a.Medium));
        }
    }
}
