/*
 * Checks the section-model validation service when its only rule is the flow-direction check. Each
 * test lays out three parts along the x axis, detects the sections starting from the feed pipe and
 * derives flow paths from them, then calls Execute and inspects the returned messages. A reversed
 * valve must give exactly one warning, which also lands in the collection handed to the service. A
 * correctly installed valve gives exactly one success message, and an empty model gives no message
 * at all.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Xunit;

namespace HydraulicServices.Tests
{
    public class TeilstreckenModellValidierungsTests
    {
        // A trade's validation service: the section-model checks with the flow-direction rule.
        private class ValidierungsService : TeilstreckenModellValidierungsService<object>
        {
            /// <summary>
            /// The message collection passed here is the same one the first test later searches, so
            /// the service must add its results to it as well as return them.
            /// </summary>
            public ValidierungsService(IMessageCollection messages)
                : base(new ITeilstreckenModellValidationRule<object>[] { new BauteilInFließrichtungValidierungsRegel<object>() }, messages, new ProgressManager()) { }
        }

        /// <summary>
        /// Both connections get the cold drinking-water medium, and the parts lie on the x axis at
        /// y = z = 0. The two points go to AddObject in the order x1, x2. Modell turns the valve
        /// round only by swapping them while typ1 stays the inlet, so this order decides which way
        /// the valve faces.
        /// </summary>
        private static BauteilMitZweiAnschlüssen Bauteil(TestNetzwerk netz, double x1, double x2, string name = null,
            Anschlusstyp typ1 = Anschlusstyp.Bidirectional, Anschlusstyp typ2 = Anschlusstyp.Bidirectional)
        {
            var bauteil = new BauteilMitZweiAnschlüssen { DisplayName = name };
            bauteil.Anschluss1.Medium = Medium.Trinkwasserkalt;
            bauteil.Anschluss2.Medium = Medium.Trinkwasserkalt;
            bauteil.Anschluss1.Anschlusstyp = typ1;
            bauteil.Anschluss2.Anschlusstyp = typ2;
            netz.AddObject(bauteil, new PointWithMedium(x1, 0, 0, Medium.Trinkwasserkalt), new PointWithMedium(x2, 0, 0, Medium.Trinkwasserkalt));
            return bauteil;
        }

        // Feed pipe 0-1, a valve with inlet and outlet between 1 and 2, pipe 2-3; one section.
        private static TeilstreckenModell Modell(bool ventilFalschHerum)
        {
            var netz = new TestNetzwerk();
            var zuleitung = Bauteil(netz, 0, 1);
            // With 2, 1 the inlet sits at x = 2, the downstream side, because detection starts at
            // x = 0.
            if (ventilFalschHerum)
                Bauteil(netz, 2, 1, "Ventil", Anschlusstyp.Eingang, Anschlusstyp.Ausgang);
            else
                Bauteil(netz, 1, 2, "Ventil", Anschlusstyp.Eingang, Anschlusstyp.Ausgang);
            Bauteil(netz, 2, 3);
            // Detection starts at the feed pipe's first connection at x = 0, which makes that end
            // the upstream end of the single section.
            var teilstrecken = TeilstreckenErkennungsTests.Erkenne(netz, zuleitung.Anschluss1);
            return new TeilstreckenModell
            {
                AlleTeilstrecken = teilstrecken,
                GesamtFließwege = new FließwegeErkennungsRegel(new TeilstreckenKettenErkennungsRegel()).ErkenneFließwege(teilstrecken).ToArray()
            };
        }

        [Fact]
        public void VerkehrtEingebautesVentil_GibtDieWarnungMitAnzahlUndNamen_UndLegtSieInDieMeldungen()
        {
            var meldungen = new MessageCollection();

            // The second argument of Execute is passed as null in every test here.
            var ergebnis = new ValidierungsService(meldungen).Execute(Modell(ventilFalschHerum: true), null);

            // Assert.Single requires one message for the whole model, not one per checked part.
            var warnung = Assert.Single(ergebnis.Messages);
            Assert.Equal("BauteilIstFalschHerumEingebaut", warnung.MessageId);
            Assert.Equal(MessageLevel.Warning, warnung.Level);
            // The component's DisplayName must appear in the text so the user can find the valve.
            Assert.Contains("Ventil", warnung.Text);
            Assert.Contains(warnung, meldungen.ToArray());
        }

        [Fact]
        public void RichtigEingebautesVentil_GibtDieErfolgsmeldung()
        {
            var ergebnis = new ValidierungsService(new MessageCollection()).Execute(Modell(ventilFalschHerum: false), null);

            var meldung = Assert.Single(ergebnis.Messages);
            // The success id is the warning id with "_Success" appended, so both outcomes belong
            // to the same check.
            Assert.Equal("BauteilIstFalschHerumEingebaut_Success", meldung.MessageId);
            Assert.Equal(MessageLevel.Success, meldung.Level);
        }

        [Fact]
        public void LeeresModell_PrueftNichts()
        {
            // A model with no sections and no flow paths must not produce even the success
            // message.
            var ergebnis = new ValidierungsService(new MessageCollection()).Execute(new TeilstreckenModell(), null);

            Assert.Empty(ergebnis.Messages);
        }
    }
}
