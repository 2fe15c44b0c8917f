using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.Hydranten;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Xunit;

namespace Trinkwasser.Tests
{
    /// <summary>
    /// The result validation (C04): the kernel designs a drawn cold-water network and runs 079's validation rules on the
    /// design; their messages are published with the design's.
    /// </summary>
    public class AnalyseValidierungTests
    {
        private static readonly Medium Pwc = Medium.PWC;

        private static void Rohr(TestNetzwerk netz, double x1, double y1, double x2, double y2)
            => netz.AddObject(new PipeSegment { Medium = Pwc }, new PointWithMedium(x1, y1, 0, Pwc), new PointWithMedium(x2, y2, 0, Pwc));

        private static void Zapfstelle(TestNetzwerk netz, double x, double y, EinzelVerbraucherPw zapfstelle = null)
        {
            zapfstelle ??= new EinzelVerbraucherPwc();
            foreach (var anschluss in zapfstelle.Anschlüsse) anschluss.Medium = Pwc;
            zapfstelle.Merkmale.ZapfStelle.Volumenstrom = Volumenstrom.FromLtrProSek(0.07);
            zapfstelle.Merkmale.ZapfStelle.MindestFließDruck = Druck.FromBar(1);
            netz.AddObject(zapfstelle, new PointWithMedium(x, y, 0, Pwc));
        }

        // house connection -> 1 m -> branch; one draw-off point 2 m on, the other at the end of a single feed of the given length
        internal static TestNetzwerk Kaltwasser(double längeDerEinzelzuleitung, EinzelVerbraucherPw amEnde = null, double versorgungsdruckInBar = 4)
        {
            var netz = new TestNetzwerk();
            var start = new StartBauteil();
            start.Merkmale.MindestVersorgungsdruck = Druck.FromBar(versorgungsdruckInBar);
            foreach (var anschluss in start.Anschlüsse) anschluss.Medium = Pwc;
            netz.AddObject(start, new PointWithMedium(0, 0, 0, Pwc));
            Rohr(netz, 0, 0, 1, 0);
            Rohr(netz, 1, 0, 3, 0);
            Zapfstelle(netz, 3, 0);
            Rohr(netz, 1, 0, 1, längeDerEinzelzuleitung);
            Zapfstelle(netz, 1, längeDerEinzelzuleitung, amEnde);
            return netz;
        }

        [Fact]
        public void A_cold_single_feed_holding_more_than_three_litres_is_reported_after_the_design()
        {
            var meldungen = new List<IMessage>();

            // 30 m of DN 12 (13 mm inside) hold 3.98 l
            RechenkernTests.Berechne(Kaltwasser(30), meldungen);

            var warnung = Assert.Single(meldungen, m => m.MessageId == "MaximalZulaessigerPwcWasserinhaltUeberschritten");
            Assert.Equal(MessageLevel.Warning, warnung.Level);
            Assert.Contains("3.98", warnung.Text);
        }

        [Fact]
        public void Short_cold_single_feeds_pass_the_content_check_with_its_success_message()
        {
            var meldungen = new List<IMessage>();

            RechenkernTests.Berechne(Kaltwasser(10), meldungen);

            Assert.DoesNotContain(meldungen, m => m.MessageId == "MaximalZulaessigerPwcWasserinhaltUeberschritten");
            Assert.Equal(MessageLevel.Success, Assert.Single(meldungen, m => m.MessageId?.StartsWith("MaximalZulaessigerPwcWasserinhaltUeberschritten") == true).Level);
        }

        [Fact]
        public void A_single_feed_to_a_type_S_hydrant_is_held_to_one_and_a_half_litres()
        {
            var meldungen = new List<IMessage>();

            // the hydrant's feed is sized DN 25 (26 mm inside): 4 m hold 2.1 l, within the general 3 l
            RechenkernTests.Berechne(Kaltwasser(4, new HydrantTypSPwc()), meldungen);

            Assert.DoesNotContain(meldungen, m => m.MessageId == "MaximalZulaessigerPwcWasserinhaltUeberschritten");
            Assert.Equal(MessageLevel.Warning, Assert.Single(meldungen, m => m.MessageId == "HydrantTypSEinzelZuleitungsVolumen").Level);
        }

        [Fact]
        public void A_supply_pressure_above_the_maximum_rest_pressure_is_an_error_at_each_draw_off_point()
        {
            var meldungen = new List<IMessage>();

            // both draw-off points lie level with the house connection: 6 bar of rest pressure against the options' 5 bar
            RechenkernTests.Berechne(Kaltwasser(2, versorgungsdruckInBar: 6), meldungen);

            var fehler = meldungen.Where(m => m.MessageId == "MaximalZulaessigerRuhedruckUeberschritten").ToArray();
            Assert.Equal(2, fehler.Length);
            Assert.All(fehler, m => Assert.Equal(MessageLevel.Error, m.Level));
        }
    }
}
