/*
 * Runs the wall-plate detection rule over two single-point PWC sections. It checks that only the
 * point connected through a wall plate receives a Wandscheibe part, with an ObjectId built from
 * the point id and the section id.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Xunit;

namespace Trinkwasser.Tests
{
    /// <summary>
    /// Section detection gives a draw-off point that is connected through a wall plate its plate, named after
    /// the point and the section; a point connected otherwise keeps none.
    /// </summary>
    public class WandscheibenTests
    {
        /// <summary>
        /// Builds the shared test draw-off point and sets two things on it. Its id ends up in the
        /// plate's name, and its connection kind decides whether it gets a plate.
        /// </summary>
        private static EinzelVerbraucherPwc Zapfstelle(string id, StandardAnbindeArt anbindeArt)
        {
            var zapfstelle = SpitzendurchflussTests.Zapfstelle();
            zapfstelle.ObjectId = id;
            zapfstelle.Merkmale.StandardAnbindeArt = anbindeArt;
            return zapfstelle;
        }

        [Fact]
        public void Only_a_draw_off_point_connected_through_a_wall_plate_gets_one()
        {
            var mitWandscheibe = Zapfstelle("V12", StandardAnbindeArt.Wandscheibe);
            var ohne = Zapfstelle("V13", StandardAnbindeArt.Keine);
            // The test passes null for all constructor arguments after the parts and the medium.
            var leitung1 = new TrinkwasserTeilstrecke(new[] { mitWandscheibe }, Medium.PWC, null, null, null, null, null);
            var leitung2 = new TrinkwasserTeilstrecke(new[] { ohne }, Medium.PWC, null, null, null, null, null);

            // The rule works on the sections as a batch and changes the points in place; it
            // returns nothing the test uses.
            new WandscheibenErkennungsRegel().ErkenneWandscheiben(new[] { leitung1, leitung2 });

            var wandscheibe = Assert.Single(mitWandscheibe.GetTeilstreckenEinbauteile(Fließrichtung.VonStartNachEnde).OfType<Wandscheibe>());
            // The plate's id joins "ws-", the point id and the section id, for example ws-V12-
            // followed by the id of leitung1.
            Assert.Equal("ws-V12-" + leitung1.TeilstreckenId, wandscheibe.ObjectId);
            Assert.Empty(ohne.GetTeilstreckenEinbauteile(Fließrichtung.VonStartNachEnde).OfType<Wandscheibe>());
        }
    }
}
