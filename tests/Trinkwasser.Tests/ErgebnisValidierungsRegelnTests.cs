/*
 * Runs result validation rules, a water-label classification and a mixing outlet from a component
 * library on hand-built inputs. Most tests give a rule a mocked design result. Ergebnis builds one
 * two-part flow path per consumer, ZuleitungZurLwü one flow path over a single section of set
 * length, and Kreis a mocked circuit. Each test then checks either the single message that comes
 * back or that none does. The shower and fitting helpers set the flows, calculation types and
 * product limits the rules read. The last test writes a component file to the temp folder and
 * builds the part through the factory.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Moq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoStation;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.WohnungsÜbergabeStation;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.LWÜ;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Extensions;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Xunit;

namespace Trinkwasser.Tests
{
    /// <summary>
    /// 079's result validation rules on the flow paths and circuits of small drinking-water designs, the consumers' water-label
    /// classes and 139's mixing outlet (C04).
    /// </summary>
    public class ErgebnisValidierungsRegelnTests
    {
        /// <summary>
        /// Builds a hot-water single consumer drawing 0.1 l/s with the given flow calculation type;
        /// the station tests vary just this type to see which consumers the rules count.
        /// </summary>
        private static EinzelVerbraucherPwh Dusche(DurchflussBerechnungsTyp typ)
        {
            var dusche = new EinzelVerbraucherPwh();
            dusche.Merkmale.ZapfStelle.Volumenstrom = Volumenstrom.FromLtrProSek(0.1);
            ((VerbraucherMerkmale)dusche.Merkmale).DurchflussBerechnungsTyp = typ;
            return dusche;
        }

        // one flow path per consumer: the station, then the consumer
        private static ITrinkwasserAuslegungsErgebnis Ergebnis(IRohrnetzBauteil station, params IRohrnetzBauteil[] verbraucher)
        {
            // Each consumer gets its own mock flow path, so n consumers give n paths that share
            // the same station object as their first part, followed by that consumer.
            var fließwege = verbraucher.Select(v =>
            {
                var fließweg = new Mock<ITrinkwasserFließweg>();
                // Bauteile is a member of IFließweg, so the mock is given that interface through
                // As<> before the member can be set up; each path gets a new two-element array.
                fließweg.As<Talrovel.Core.Hydraulic.Fließwege.IFließweg>().Setup(f => f.Bauteile).Returns(new[] { station, v });
                return fließweg.Object;
            }).ToArray();
            // Inside Mock.Of the == condition is a setup, so the result's Fließwege property
            // returns the array built above.
            return Mock.Of<ITrinkwasserAuslegungsErgebnis>(e => e.Fließwege == fließwege);
        }

        [Fact]
        public void More_than_two_continuous_hot_consumers_behind_a_thermostation_are_a_warning_normal_ones_are_not()
        {
            var regel = new PwhVerbraucherNachThermostationValidierungsRegel(null);
            var station = new ThermoStation();
            // Two continuous consumers plus one of type Ignorieren; this set already draws a
            // message from the rule.
            var dauer = new[] { Dusche(DurchflussBerechnungsTyp.Dauerverbraucher), Dusche(DurchflussBerechnungsTyp.Dauerverbraucher), Dusche(DurchflussBerechnungsTyp.Ignorieren) };

            // Assert.Single fails unless exactly one message comes back; the second argument of
            // Execute is passed as null.
            var meldung = Assert.Single(regel.Execute(Ergebnis(station, dauer), null));

            Assert.Equal(MessageLevel.Warning, meldung.Level);
            // The message is cast to Message to reach the exception, which carries the parts
            // involved.
            var fehler = Assert.IsType<ZuVielePwhVerbraucherHinterThermostationException>(((Message)meldung).Exception);
            // The expected list is the station followed by all three showers in the order given,
            // the Ignorieren one included; Equal compares element by element, so the order matters
            // too.
            Assert.Equal(new IRohrnetzBauteil[] { station }.Concat(dauer), fehler.RohrnetzBauteile);
            // normal consumers are summed through their usage type's simultaneity (116)
            Assert.Empty(regel.Execute(Ergebnis(station, Dusche(DurchflussBerechnungsTyp.Normal), Dusche(DurchflussBerechnungsTyp.Normal),
                Dusche(DurchflussBerechnungsTyp.Normal), Dusche(DurchflussBerechnungsTyp.Dauerverbraucher)), null));
        }

        [Fact]
        public void An_apartment_station_warns_from_three_continuous_hot_consumers_on()
        {
            // Same flow-path shape, with an apartment transfer station: two continuous consumers
            // give no message and three give exactly one, so the limit lies between two and three.
            var regel = new PwhVerbraucherNachWohnungsÜbergabeStationValidierungsRegel(null);
            var station = new WohnungsÜbergabeStation();

            Assert.Empty(regel.Execute(Ergebnis(station, Dusche(DurchflussBerechnungsTyp.Dauerverbraucher), Dusche(DurchflussBerechnungsTyp.Dauerverbraucher)), null));
            Assert.Single(regel.Execute(Ergebnis(station, Dusche(DurchflussBerechnungsTyp.Dauerverbraucher), Dusche(DurchflussBerechnungsTyp.Dauerverbraucher),
                Dusche(DurchflussBerechnungsTyp.Dauerverbraucher)), null));
        }

        // a flow path whose last section ends at a fire-water transfer station: the given length of copper 15 x 1 mm (DN 12)
        private static ITrinkwasserAuslegungsErgebnis ZuleitungZurLwü(double längeInMeter)
        {
            // The section is built from the station's first built-in part alone, so the flow
            // path's one section ends at the transfer station.
            var station = new Löschwasserübergabestation();
            // A cold-water section whose remaining constructor arguments are null; the pipe is
            // copper 15 x 1 mm, 13 mm inside, DN 12.
            var teilstrecke = new TrinkwasserTeilstrecke(station.Einbauteile.Take(1).ToArray(), Medium.PWC, null, null, null, null, null)
            {
                Rohr = new Rohr { Innendurchmesser = Durchmesser.FromMilliMeter(13), Aussendurchmesser = Durchmesser.FromMilliMeter(15), Nennweite = 12 }
            };
            // The rule compares this fixed length with the nominal width: DN 12 allows 12 cm, so
            // 0.2 m gives a warning and 0.1 m does not.
            teilstrecke.Merkmale.FestgelegteLänge = Länge.FromMeter(längeInMeter);
            // Mocked as IEntnahmeFließweg so GetVerbraucher can return a cold-water consumer, and
            // also as ITrinkwasserFließweg so the path has its one section.
            var fließweg = new Mock<IEntnahmeFließweg>();
            fließweg.Setup(f => f.GetVerbraucher()).Returns(new EinzelVerbraucherPwc());
            fließweg.As<ITrinkwasserFließweg>().Setup(f => f.Teilstrecken).Returns(new[] { teilstrecke });
            return Mock.Of<ITrinkwasserAuslegungsErgebnis>(e => e.Fließwege == new ITrinkwasserFließweg[] { fließweg.Object });
        }

        [Fact]
        public void A_supply_to_a_fire_water_transfer_station_longer_than_its_nominal_width_in_cm_is_a_warning()
        {
            var regel = new LwüZuleitungsValidierungsRegel();

            var meldung = Assert.Single(regel.Execute(ZuleitungZurLwü(0.2), null));

            Assert.Equal(MessageLevel.Warning, meldung.Level);
            // The message is identified by the name of its text factory member, not by its
            // wording.
            Assert.Equal(nameof(DitaTextFactory.TW_LWUEZuleitungZuLang), meldung.MessageId);
            Assert.Empty(regel.Execute(ZuleitungZurLwü(0.1), null));
        }

        // a hot-water circuit with the given number of flow dividers and an automatic valve in its return
        private static IZirkulationsKreis Kreis(int strömungsteiler)
        {
            // The same valve object is the last part of the circuit and the single part of the
            // return section, so the rule meets it in both places.
            var ventil = new AutomatischesRegulierVentil();
            var rücklauf = new TrinkwasserTeilstrecke(new Einbauteil[] { ventil }, Medium.PWH_C, null, null, null, null, null);
            var kreis = new Mock<IZirkulationsKreis>();
            // Range(0, n) yields n new flow dividers and Append puts the valve after them;
            // Kreis(6) gives six dividers followed by the valve.
            kreis.Setup(k => k.Bauteile).Returns(Enumerable.Range(0, strömungsteiler).Select(i => (IRohrnetzBauteil)new Strömungsteiler()).Append(ventil).ToArray());
            // Teilstrecken holds just the return section; the dividers appear in Bauteile alone.
            kreis.Setup(k => k.Teilstrecken).Returns(new FluidTeilstrecke[] { rücklauf });
            return kreis.Object;
        }

        [Fact]
        public void A_thermal_valve_behind_more_than_five_flow_dividers_is_to_be_replaced()
        {
            var regel = new MaxStrömungsteilerVorThermoVentilValidierungsRegel();

            // Six dividers in front of the valve are more than five, so exactly one message comes
            // back, at error level.
            var meldung = Assert.Single(regel.Validate(Kreis(6)));

            Assert.Equal(MessageLevel.Error, meldung.Level);
            Assert.IsType<ErsetzeThermischeVentileDurchStatischeVentileException>(((Message)meldung).Exception);
            // Five dividers pass, so the limit is exceeded from six on.
            Assert.Empty(regel.Validate(Kreis(5)));
        }

        [Fact]
        public void A_plain_flush_valve_B_or_C_without_a_shut_off_before_it_is_a_warning_a_lockable_one_is_not()
        {
            var regel = new SpültechnikValidierungsRegel();
            // Wraps a valve's built-in parts in one cold-water section and runs only the shut-off
            // check for B and C valves, not the whole rule.
            IEnumerable<IMessage> Prüfe(EntnahmeSpülventil ventil) => regel.ValidiereAbsperrungenVorSpülventilBoderC(
                new TrinkwasserTeilstrecke(ventil.Einbauteile.ToArray(), Medium.PWC, null, null, null, null, null));

            // The plain B and C valves each give exactly one message; the lockable versions give
            // none.
            Assert.Single(Prüfe(new EntnahmeSpülventilB()));
            Assert.Single(Prüfe(new EntnahmeSpülventilC()));
            Assert.Empty(Prüfe(new AbsperrbaresEntnahmeSpülventilB()));
            Assert.Empty(Prüfe(new AbsperrbaresEntnahmeSpülventilC()));
        }

        /// <summary>
        /// A draw-off point of the given variant with a mocked fitting product: the upper flow is
        /// given in l/min, and the flow limiter stays null unless a limit is passed.
        /// </summary>
        private static EinzelVerbraucherPwc Armatur(VerbraucherVariante variante, double obererDurchflussInLtrProMin, double? begrenzungInLtrProMin = null)
        {
            var verbraucher = SpitzendurchflussTests.Zapfstelle(variante: variante);
            // The cast to Volumenstrom? gives both branches of the conditional one type, so a
            // missing limit is set up as a null DurchflussMengenBegrenzung.
            verbraucher.SetProdukt(Mock.Of<IEntnahmeArmatur>(a => a.ObererDurchfluss == Volumenstrom.FromLtrProMin(obererDurchflussInLtrProMin)
                && a.DurchflussMengenBegrenzung == (begrenzungInLtrProMin.HasValue ? Volumenstrom.FromLtrProMin(begrenzungInLtrProMin.Value) : (Volumenstrom?)null)));
            return verbraucher;
        }

        [Fact]
        public void Showers_and_basins_fall_into_the_water_label_class_of_their_flow()
        {
            // the analysis rule (UnifiedWaterLabelAnalyseRegel) makes WPF images and is only built here; it groups consumers by this class
            Assert.Equal(UwlaClassEnum.Class2, Armatur(VerbraucherVariante.Dusche, 7).TryGetUwlaClass().Id);
            // a basin of 14 l/min limited to 5 l/min is class 1; a WC has no class
            Assert.Equal(UwlaClassEnum.Class1, Armatur(VerbraucherVariante.Waschtisch, 14, 5).TryGetUwlaClass().Id);
            Assert.Null(Armatur(VerbraucherVariante.WC, 7).TryGetUwlaClass());
        }

        [Fact]
        public void A_mixing_outlet_of_the_component_library_is_a_mixing_consumer_whose_hot_part_draws_the_hot_flow()
        {
            // The library folder under the temp path is reused across runs: CreateDirectory does
            // nothing if it already exists, and WriteAllText overwrites the file.
            var library = Path.Combine(Path.GetTempPath(), "Trinkwasser.Tests.MischVerbraucherAuslauf");
            Directory.CreateDirectory(library);
            // Kind names the class the factory is to build, and Id is the symbol id that
            // CreateBauteil asks for below.
            File.WriteAllText(Path.Combine(library, "Auslauf.component"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Component Id=\"TW-AUSLAUF\" Name=\"Auslauf\" Kind=\"MischVerbraucherAuslauf\"><Symbol /></Component>");

            // IsType fails unless the factory returns exactly a MischVerbraucherAuslauf; the
            // repository is opened with an empty second argument and the invariant culture.
            var auslauf = Assert.IsType<MischVerbraucherAuslauf>(new BauteilFactory(ComponentRepository.GetForPathAndId(library, "", CultureInfo.InvariantCulture))
                .CreateBauteil("TW-AUSLAUF", "Auslauf", "1", null, "Trinkwasser"));
            // The hot and cold parts get different flows, 0.15 and 0.1 l/s, so the check below can
            // tell the hot part from the cold part and from their sum of 0.25 l/s.
            auslauf.Merkmale.PwhZapfStelle.Volumenstrom = Volumenstrom.FromLtrProSek(0.15);
            auslauf.Merkmale.PwcZapfStelle.Volumenstrom = Volumenstrom.FromLtrProSek(0.1);

            var warm = auslauf.TryGetEinzelVerbraucherPwhFromBauteil();
            // Same proves that the extension returns the outlet's own hot built-in part and not
            // another object.
            Assert.Same(auslauf.WarmVerbraucherEinbauteil, warm);
            // The hot part's flow must match the hot draw-off of 0.15 l/s to six decimals.
            Assert.Equal(0.15, warm.GetVolumenstromEinzelVerbraucherPwh(null).InLtrProSek, 6);
        }
    }
}
