/*
 * Checks three rules of the wastewater design. The vacuum sizing rule picks a pipe from a fixed
 * list according to the section type and the predecessor's pipe, and it throws for a type it does
 * not size. The height rule starts from the sewer connection's invert and raises each output
 * height upstream by gradient times length along one gravity flow path. The flow-path validation
 * allows some changes of medium and refuses others, and for some pairs only in one order.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Höhenlagen;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Nennweitenbestimmung;
using Talrovel.Core.Hydraulic.Abwasser.TestInfrastructure.TestKlassen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Xunit;

namespace Wastewater.Tests
{
    /// <summary>
    /// Rules the wastewater design rests on: the vacuum pipe sizing by section type and the
    /// changes of medium a flow path may make.
    /// </summary>
    public class WastewaterDesignRuleTests
    {
        /// <summary>
        /// Inner diameter equals the nominal size in millimetres and outer diameter is 4 mm larger;
        /// the order matters, since Rohre[2] is the DN 70 pipe used as a predecessor below.
        /// </summary>
        private static readonly IRohr[] Rohre = new[] { 40, 50, 70, 100 }.Select(dn => (IRohr)new Rohr
            { Nennweite = dn, Innendurchmesser = Durchmesser.FromMilliMeter(dn), Aussendurchmesser = Durchmesser.FromMilliMeter(dn + 4) }).ToArray();

        /// <summary>
        /// Gives every section the vacuum medium, so that only the section type differs between the
        /// cases below.
        /// </summary>
        private static AbwasserTestTeilstrecke Vakuumstrecke(TeilstreckenTyp.Abwasser typ)
        {
            var teilstrecke = new AbwasserTestTeilstrecke(Medium.Vakuum);
            teilstrecke.Merkmale.TeilstreckenTyp = typ;
            return teilstrecke;
        }

        [Fact]
        public void Vakuumleitung_nach_Teilstreckentyp_und_nie_kleiner_als_ihre_Vorgaengerin()
        {
            var regel = new VakuumTeilstreckenNennweitenBestimmungsRegel();

            // The main plateau takes the smallest pipe, a confluence at least DN 50.
            var plateau = Vakuumstrecke(TeilstreckenTyp.Abwasser.Hauptplatteau);
            // A null predecessor is accepted for the first section; the last argument stays null
            // in every call here.
            regel.DimensioniereTeilstrecke(plateau, null, Rohre, null);
            Assert.Equal(40, plateau.Rohr.Nennweite);

            var zusammenfluss = Vakuumstrecke(TeilstreckenTyp.Abwasser.Zusammenfluss);
            // The predecessor here is only DN 40, so the DN 50 result comes from the confluence
            // type and not from the predecessor.
            regel.DimensioniereTeilstrecke(zusammenfluss, plateau, Rohre, null);
            Assert.Equal(50, zusammenfluss.Rohr.Nennweite);

            // After a DN 70 section the collecting area keeps DN 70.
            var vorgänger = Vakuumstrecke(TeilstreckenTyp.Abwasser.Sammelbereich);
            // The predecessor's pipe is set by hand rather than sized, so the DN 70 result can
            // only come from the rule of not going below the predecessor.
            vorgänger.Rohr = Rohre[2];
            var sammelbereich = Vakuumstrecke(TeilstreckenTyp.Abwasser.Sammelbereich);
            regel.DimensioniereTeilstrecke(sammelbereich, vorgänger, Rohre, null);
            Assert.Equal(70, sammelbereich.Rohr.Nennweite);

            // A gravity section type has no vacuum sizing.
            var fremd = Vakuumstrecke(TeilstreckenTyp.Abwasser.Grundleitung);
            // For a section type it has no sizing for, the rule throws instead of choosing any
            // pipe from the list.
            Assert.Throws<InvalidTeilstreckenException>(() => regel.DimensioniereTeilstrecke(fremd, null, Rohre, null));
        }

        [Fact]
        public void Ausgangshoehen_steigen_vom_Anbindungskanal_aufwaerts_um_das_Gefaelle()
        {
            // The upper section runs G0 to G1 and the lower one G1 to G2, so they meet at the
            // shared node G1.
            var knoten = Enumerable.Range(0, 3).Select(i => new TeilstreckenNode("G" + i)).ToArray();
            var hofablauf = new Hofablauf();
            var kanal = new AnbindungsKanal();
            // The sewer connection is the only part with a set height; the yard gully's height is
            // derived from it.
            kanal.Merkmale.RohrSohle = Länge.FromMeter(1);
            var oben = new AbwasserTestTeilstrecke(new Einbauteil[] { hofablauf }, knoten[0], knoten[1], medium: Medium.Regenabwasser);
            var unten = new AbwasserTestTeilstrecke(new Einbauteil[] { kanal }, knoten[1], knoten[2], medium: Medium.Regenabwasser);
            // Both sections are ground pipes at 2 % gradient; the upper is 5 m long and the lower
            // 10 m.
            foreach (var (teilstrecke, länge) in new[] { (oben, 5.0), (unten, 10.0) })
            {
                teilstrecke.Merkmale.TeilstreckenTyp = TeilstreckenTyp.Abwasser.Grundleitung;
                teilstrecke.Merkmale.FestgelegteLänge = Länge.FromMeter(länge);
                ((AbwasserTeilstreckenMerkmale)teilstrecke.Merkmale).Gefälle = Verhältnis.FromProzent(2);
            }
            // Both sections sit in one gravity flow path inside one system, which is what the
            // height rule walks.
            var system = new Abwassersystem(new AbwassersystemFließweg[] { new FreispiegelFließweg(new GesamtFließweg(new Teilstrecke[] { oben, unten })) });

            // The section options are empty, so the result depends only on the invert, gradients
            // and lengths set above.
            new HöhenlagenBerechnungsRegel(new AbwasserTeilstreckenOptionen(new AbwasserTeilstreckeOptionen[0], new MediumNachDinOption[0], new Verhältnis(0.3)))
                .BerechneAusgangsHöhen(new IAbwassersystem[] { system });

            // Invert 1.00 m at the sewer; 10 m at 2 % lift the upstream end of the lower section
            // to 1.20 m, the yard gully 5 m further up sits at 1.30 m.
            Assert.Equal(1.30, hofablauf.BerechneteAusgangsHöhe.Value.InMeter, 6);
        }

        [Fact]
        public void Mediumswechsel_im_Fliessweg_nur_an_Pumpensuempfen_und_in_einer_Richtung()
        {
            // Keeping the same medium is allowed.
            Assert.True(AbwasserFließwegValidierungsRegel.IstZulässigerMediumsWechsel(Medium.Schmutzwasser, Medium.Schmutzwasser));
            // An unknown medium may change into a known one.
            Assert.True(AbwasserFließwegValidierungsRegel.IstZulässigerMediumsWechsel(Medium.Unbekannt, Medium.Regenabwasser));
            // A foul-water pump pipe may change into foul water.
            Assert.True(AbwasserFließwegValidierungsRegel.IstZulässigerMediumsWechsel(Medium.Schmutzwasserpumpleitung, Medium.Schmutzwasser));
            // The two jacket media are allowed in this order only; the next line swaps the
            // arguments and gets false, so argument order matters.
            Assert.True(AbwasserFließwegValidierungsRegel.IstZulässigerMediumsWechsel(Medium.Pumpensumpfmantelmedium, Medium.Pumpenwarnmantelmedium));
            Assert.False(AbwasserFließwegValidierungsRegel.IstZulässigerMediumsWechsel(Medium.Pumpenwarnmantelmedium, Medium.Pumpensumpfmantelmedium));
            // Foul water may not change into rainwater.
            Assert.False(AbwasserFließwegValidierungsRegel.IstZulässigerMediumsWechsel(Medium.Schmutzwasser, Medium.Regenabwasser));
        }
    }
}
