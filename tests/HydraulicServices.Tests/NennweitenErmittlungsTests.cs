/*
 * Tests VorgegebeneNennweiteRohrFilter, which narrows a pipe series to the nominal size fixed on a
 * section. Each test sets FestgelegteNennweite on a fresh section and filters the three-pipe
 * Rohrfolge. It then checks the pipes returned, the reasons written to AuslegungsGründe and, when
 * no pipe has the fixed size, the RohrFilterException.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Xunit;
using Grundlagen = Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen;

namespace HydraulicServices.Tests
{
    public class NennweitenErmittlungsTests
    {
        /// <summary>
        /// Ordered by nominal size 15, 20, 25; the third test relies on 20 being the next size
        /// above 18.
        /// </summary>
        private static readonly IRohr[] Rohrfolge = { new Rohr { Nennweite = 15 }, new Rohr { Nennweite = 20 }, new Rohr { Nennweite = 25 } };

        private static Teilstrecke TeilstreckeMitNennweite(int? nennweite)
        {
            var teilstrecke = new Teilstrecke(new Einbauteil[0], Medium.Trinkwasserkalt, null, null, null, null);
            teilstrecke.Merkmale.FestgelegteNennweite = nennweite;
            return teilstrecke;
        }

        [Fact]
        public void FestgelegteNennweite_LaesstNurDasRohrDieserNennweite_UndNenntDenGrund()
        {
            var teilstrecke = TeilstreckeMitNennweite(20);

            // Only the series and the section are supplied; the other four arguments are null in
            // every test.
            var rohre = new VorgegebeneNennweiteRohrFilter().FiltereZulässigeRohre(Rohrfolge, teilstrecke, null, null, null, null);

            Assert.Equal(20, Assert.Single(rohre).Nennweite);
            // The reason text must contain the constant for a fixed nominal size, so filtering by
            // size also records why.
            Assert.Contains(Grundlagen.Hydraulic.FestgelegteNennweite, teilstrecke.AuslegungsGründe.ToString());
        }

        [Fact]
        public void OhneFestgelegteNennweite_BleibenAlleRohreZurAuswahl()
        {
            var teilstrecke = TeilstreckeMitNennweite(null);

            var rohre = new VorgegebeneNennweiteRohrFilter().FiltereZulässigeRohre(Rohrfolge, teilstrecke, null, null, null, null);

            Assert.Equal(new[] { 15, 20, 25 }, rohre.Select(r => r.Nennweite));
            // Without a fixed size the series comes back whole in its order 15, 20, 25, and no
            // reason is written.
            Assert.Equal(string.Empty, teilstrecke.AuslegungsGründe.ToString());
        }

        [Fact]
        public void NennweiteNichtInDerRohrfolge_BrichtAbUndSchlaegtDasNaechstGroessereRohrVor()
        {
            var teilstrecke = TeilstreckeMitNennweite(18);

            var fehler = Assert.Throws<RohrFilterException>(() =>
                new VorgegebeneNennweiteRohrFilter().FiltereZulässigeRohre(Rohrfolge, teilstrecke, null, null, null, null));

            // 18 is not in the series; the exception suggests 20, the smallest size above 18,
            // names the section, and a reason is still written to it.
            Assert.Equal(20, fehler.DefaultRohr.Nennweite);
            Assert.Contains(teilstrecke, fehler.Teilstrecken);
            Assert.NotEqual(string.Empty, teilstrecke.AuslegungsGründe.ToString());
        }
    }
}
