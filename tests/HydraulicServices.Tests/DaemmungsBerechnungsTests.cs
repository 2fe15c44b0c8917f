/*
 * Exercises DämmungsBerechnungsService on a single copper distribution-line section and reads the
 * results back from the section: insulation thickness, degree against the norm and chosen article.
 * Teilstrecke builds the section and Optionen wraps one insulation option for the
 * distribution-line type and a medium, together with a norm id that is SIA unless one is given.
 * Service creates a fresh service around a message collection that the caller owns. The cases are
 * norm-based sizing, manual thickness, a medium without a norm requirement, the EnEV norm and a
 * section of zero length.
 */
using System.Linq;
using Talrovel.Common.BuildingServices.Contracts;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Xunit;

namespace HydraulicServices.Tests
{
    public class DaemmungsBerechnungsTests
    {
        /// <summary>
        /// Teilstrecke sets this type on the section and Optionen passes its full string to the
        /// option, so section and option refer to the same type.
        /// </summary>
        private static readonly TeilstreckenTyp Verteilung = TeilstreckenTyp.Heizung.VerteilungsLeitung;

        // Copper pipe 28 x 1 mm, 5 m, cold water (SIA: up to 60 mm outside 13 mm at 0.04 W/(m K)).
        private static Teilstrecke Teilstrecke(Medium medium = Medium.Wasser, double längeInM = 5)
        {
            // With no parts, the fixed length set below is the only length the test supplies;
            // TeilstreckeOhneLaenge sets it to 0.
            var teilstrecke = new Teilstrecke(new Einbauteil[0], medium, null, null, null, null)
            {
                Rohr = new Rohr
                {
                    Innendurchmesser = Durchmesser.FromMilliMeter(26), Aussendurchmesser = Durchmesser.FromMilliMeter(28), Nennweite = 25,
                    WanddickeRohr = Länge.FromMilliMeter(1), MittlereWärmeleitfähigkeitRohr = Kupfer.Wärmeleitfähigkeit
                },
                DefaultUmgebungsTemperatur = Temperatur.FromGradC(20)
            };
            teilstrecke.Merkmale.TeilstreckenTyp = Verteilung;
            teilstrecke.Merkmale.FestgelegteLänge = Länge.FromMeter(längeInM);
            return teilstrecke;
        }

        /// <summary>
        /// prozent scales the norm thickness (50 halves it, per the second test), lambda is in W/(m
        /// K), and a null dickeInMm leaves the thickness unset, as the NachNorm tests do; the norm
        /// defaults to the SIA id as a string.
        /// </summary>
        private static TeilstreckenTypSpezifischeOptionen Optionen(DämmstoffBerechnungsArt art, double prozent, double lambda, double? dickeInMm = null, Medium medium = Medium.Wasser, string norm = null) =>
            new TeilstreckenTypSpezifischeOptionen(new[]
            {
                new TeilstreckenTypSpezifischeOption(
                    new DämmungsOptionen(dickeInMm.HasValue ? Länge.FromMilliMeter(dickeInMm.Value) : (Länge?)null, prozent, null, art, null, null,
                        Wärmeleitfähigkeit.FromWattProMeterUndKelvin(lambda)),
                    null, medium, TeilstreckenTypConverter.ToFullString(Verteilung))
            }, norm ?? DämmNormAnforderungenRepository.SiaDämmNormId.ToString());

        /// <summary>
        /// The second constructor argument is null; each call builds a new service, and only the
        /// message collection is shared, and only when the caller passes the same one.
        /// </summary>
        private static DämmungsBerechnungsService Service(IMessageCollection meldungen) =>
            new DämmungsBerechnungsService(new WärmeVerlusteBerechnungsService(), null, meldungen);

        [Fact]
        public void NachNorm_BeiReferenzLeitfaehigkeit_ErgibtDieNormdicke_UndEinenDaemmgradVonEins()
        {
            var teilstrecke = Teilstrecke();

            // 0.04 at 100 percent matches the reference conductivity in the comment above, so the
            // expected thickness equals the 13 mm norm value and the degree is 1.
            Service(new MessageCollection()).BerechneDämmung(new[] { teilstrecke }, Optionen(DämmstoffBerechnungsArt.NachNorm, 100, 0.04));

            Assert.Equal(13, teilstrecke.Dämmung.DämmschichtDicke.Value.InMilliMeter, 6);
            Assert.Equal(1.0, teilstrecke.Dämmung.DämmungsGradNachNorm.Value.Value, 6);
            // The chosen article is compared by its literal id.
            Assert.Equal("INS-013-028-040", teilstrecke.Dämmung.AusgelegterArtikel.ArtikelId);
        }

        [Fact]
        public void NachNorm_SchlechtereLeitfaehigkeitBrauchtMehrDicke_UndDerProzentsatzWirdAngewandt()
        {
            var voll = Teilstrecke();
            var halb = Teilstrecke();

            // At 0.05 W/(m K), worse than the 0.04 reference, the thickness must grow above 13 mm.
            Service(new MessageCollection()).BerechneDämmung(new[] { voll }, Optionen(DämmstoffBerechnungsArt.NachNorm, 100, 0.05));
            Service(new MessageCollection()).BerechneDämmung(new[] { halb }, Optionen(DämmstoffBerechnungsArt.NachNorm, 50, 0.05));

            Assert.True(voll.Dämmung.DämmschichtDicke.Value.InMilliMeter > 13);
            // 50 percent must give exactly half of the full thickness, and the degree against the
            // norm follows the percentage at 0.5.
            Assert.Equal(voll.Dämmung.DämmschichtDicke.Value.InMilliMeter / 2, halb.Dämmung.DämmschichtDicke.Value.InMilliMeter, 6);
            Assert.Equal(0.5, halb.Dämmung.DämmungsGradNachNorm.Value.Value, 6);
        }

        [Fact]
        public void Manuell_BehaeltDieDicke_UndBerechnetDenDaemmgrad()
        {
            var teilstrecke = Teilstrecke();

            // Manual mode keeps the given 6.5 mm; the expected degree of 0.5 equals 6.5 mm over
            // the 13 mm norm thickness of the first test.
            Service(new MessageCollection()).BerechneDämmung(new[] { teilstrecke }, Optionen(DämmstoffBerechnungsArt.Manuell, 100, 0.04, dickeInMm: 6.5));

            Assert.Equal(6.5, teilstrecke.Dämmung.DämmschichtDicke.Value.InMilliMeter, 6);
            Assert.Equal(0.5, teilstrecke.Dämmung.DämmungsGradNachNorm.Value.Value, 6);
        }

        [Fact]
        public void OhneNormAnforderung_BleibtManuellOhneGrad_NachNormIstEinFehlerDerTeilstrecke()
        {
            // Cold drinking water under the SIA norm id is the case without a norm requirement, so
            // NachNorm has no thickness to size against.
            var manuell = Teilstrecke(Medium.Trinkwasserkalt);
            var nachNorm = Teilstrecke(Medium.Trinkwasserkalt);
            // One collection serves both calls, so the last assertion still finds the message
            // written by the NachNorm call, even though that call ends in an exception.
            var meldungen = new MessageCollection();

            Service(meldungen).BerechneDämmung(new[] { manuell },
                Optionen(DämmstoffBerechnungsArt.Manuell, 100, 0.04, dickeInMm: 9, medium: Medium.Trinkwasserkalt));
            // NachNorm without a requirement is expected to throw and to name the section, instead
            // of leaving the section unsized.
            var fehler = Assert.Throws<InvalidTeilstreckenException>(() => Service(meldungen).BerechneDämmung(new[] { nachNorm },
                Optionen(DämmstoffBerechnungsArt.NachNorm, 100, 0.04, medium: Medium.Trinkwasserkalt)));

            Assert.Equal(9, manuell.Dämmung.DämmschichtDicke.Value.InMilliMeter, 6);
            // Manual mode still stores a degree, 0.0, because there is no norm value to compare
            // the thickness with.
            Assert.Equal(0.0, manuell.Dämmung.DämmungsGradNachNorm.Value.Value, 6);
            Assert.Contains(nachNorm, fehler.Teilstrecken);
            Assert.Contains(meldungen, m => m.Text.Contains("Dämmstoffberechnungsart"));
        }

        [Fact]
        public void NachEnEv_HatHeizwasserEineAnforderung_UndBekommtDieNormdicke()
        {
            // EnEV: heating water that does not circulate needs 4 mm at the reference conductivity of 0.035 W/(m K).
            var teilstrecke = Teilstrecke(Medium.Heizwasser);

            // 0.035 is the EnEV reference conductivity of the comment above, so 100 percent yields
            // the 4 mm norm value; the norm is passed as the string of EnEvDämmNormId.
            Service(new MessageCollection()).BerechneDämmung(new[] { teilstrecke }, Optionen(DämmstoffBerechnungsArt.NachNorm, 100, 0.035,
                medium: Medium.Heizwasser, norm: DämmNormAnforderungenRepository.EnEvDämmNormId.ToString()));

            Assert.Equal(4, teilstrecke.Dämmung.DämmschichtDicke.Value.InMilliMeter, 6);
            Assert.Equal(1.0, teilstrecke.Dämmung.DämmungsGradNachNorm.Value.Value, 6);
        }

        [Fact]
        public void TeilstreckeOhneLaenge_VerliertIhreDaemmung()
        {
            var teilstrecke = Teilstrecke(längeInM: 0);
            // An insulation is set first so the assertion shows that the calculation removes it,
            // rather than never setting it.
            teilstrecke.Dämmung = new Dämmung();

            Service(new MessageCollection()).BerechneDämmung(new[] { teilstrecke }, Optionen(DämmstoffBerechnungsArt.NachNorm, 100, 0.04));

            Assert.Null(teilstrecke.Dämmung);
        }
    }
}
