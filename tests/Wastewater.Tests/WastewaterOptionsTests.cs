/*
 * Checks the wastewater option types on their own, with no network involved. A complete
 * AbwasserOptionen graph is written to XML and read back through ObjectSerializer with a fixed
 * list of known types. The remaining tests each pin down one rule: how RegenwasserOptionen turns
 * legacy rain intensities and runoff coefficients into the current form, how UpdateRegenspende
 * treats an unchanged, changed or new rain event, how simultaneity options are named, and which
 * section types take a venting flag. Each test builds its own objects, so nothing is shared
 * between them.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.XmlSerialization;
using Talrovel.Core.Hydraulic.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.Articles.Contract.Model;
using Xunit;

namespace Wastewater.Tests
{
    public class WastewaterOptionsTests
    {
        /// <summary>
        /// Builds rain water options from three fixed legacy intensities, 300, 250 and 500
        /// l/(s·ha). When no infos are given, an empty array is passed, so the tests see only what
        /// the constructor derives from the legacy values.
        /// </summary>
        private static RegenwasserOptionen Regenwasser(RegenspendenInfo[] infos = null, AbflussbeiwertOptionen[] alteBeiwerte = null)
        {
            return new RegenwasserOptionen(300, 250, 500, null, alteBeiwerte, true, Regenhäufigkeit.Regenhäufigkeit2Jahre,
                Regenhäufigkeit.Regenhäufigkeit5Jahre, Regenhäufigkeit.Regenhäufigkeit100Jahre, infos ?? new RegenspendenInfo[0], false, true,
                Länge.FromMilliMeter(50), null, null);
        }

        // The types the wastewater options persistor (209) hands to the serializer.
        private static readonly Type[] PersistedTypes =
        {
            typeof(RegenspendenInfo), typeof(Optionen), typeof(AbwasserErfassungsOptionen), typeof(AbwasserDimensioningOptions),
            typeof(AbwasserBauteilEigenschaftenOptionen), typeof(AbwasserOptionen), typeof(ErfassungsOptionen), typeof(AbwasserTeilstreckenOptionen),
            typeof(AbwasserTeilstreckeOptionen), typeof(BelüftbarerAbwasserTeilstreckenTyp), typeof(GleichzeitigkeitOptionen),
            typeof(GleichzeitigkeitenOptionen), typeof(AbwasserMaterialOptionen), typeof(RegenwasserOptionen), typeof(SymbolToProduktfolgeMappingOptionen),
            typeof(SymbolToPrefixMappingOptionen), typeof(AusgeblendetesRohrOptionen), typeof(VerlegeArtOptionen), typeof(TeilstreckenTypSpezifischeOptionen),
            typeof(TeilstreckenTypSpezifischeOption), typeof(AbflussbeiwertOptionen), typeof(CustomAbflussbeiwert), typeof(MediumNachDinOption),
            typeof(DämmungsOptionen), typeof(ArticleLink), typeof(Regenereignis),
        };

        [Fact]
        public void Wastewater_options_are_written_and_read_back()
        {
            // The section type is marked as vented so that the flag can be checked again after the
            // round trip at the end.
            var typ = new BelüftbarerAbwasserTeilstreckenTyp(Medium.Regenwasser, TeilstreckenTyp.Abwasser.RegenwasserAnlaufend, true);
            var teilstrecken = new AbwasserTeilstreckenOptionen(
                new[] { new AbwasserTeilstreckeOptionen(typ, new Verhältnis(0.7), StrömungsGeschwindigkeit.FromMeterProSec(0.5), Verhältnis.FromProzent(1)) },
                new[] { new MediumNachDinOption(Medium.Regenwasser, true) }, new Verhältnis(0.3), true, Länge.FromMeter(1.2));
            // The two pressure losses, 0.1 and 0.2 bar, are kept distinct so that the assert on
            // MaxDruckÜberschreitung shows which argument it was read from.
            var dimensionierung = new AbwasserDimensioningOptions(new TeilstreckenTypSpezifischeOptionen(new TeilstreckenTypSpezifischeOption[0], "EnEV"),
                new[] { new GleichzeitigkeitOptionen("Unregelmäßige Benutzung", true, 0.5, "") }, "Unregelmäßige Benutzung", true, "Flachdach",
                Regenwasser(), teilstrecken, new Verhältnis(0.7), new Verhältnis(0.3), DruckVerlust.FromBar(0.1), DruckVerlust.FromBar(0.2),
                true, false, true, false, true);
            var optionen = new AbwasserOptionen(
                new AbwasserErfassungsOptionen(Länge.FromMeter(2.5), new[] { new SymbolToPrefixMappingOptionen("WC", "AW") }), dimensionierung,
                new AbwasserBauteilEigenschaftenOptionen("muster", "vorwand", true), new AbwasserMaterialOptionen(false),
                "hersteller", true, false, new SymbolToProduktfolgeMappingOptionen[0], new AusgeblendetesRohrOptionen[0], new VerlegeArtOptionen[0]);

            // Round trip through an XML document in memory, with PersistedTypes as the
            // serializer's list of option types to write and read.
            var serializer = new ObjectSerializer(PersistedTypes);
            var gelesen = serializer.DeserializeXmlDocumentObject<AbwasserOptionen>(serializer.SerializeObjectToXmlDocument(optionen));

            Assert.Equal("hersteller", gelesen.HerstellerId);
            Assert.Equal(2.5, gelesen.CapturingOptions.DefaultRückstauEbenenHöhe.InMeter, 6);
            Assert.Equal("AW", gelesen.CapturingOptions.TryGetPrefix("WC"));
            Assert.False(gelesen.AbwasserMaterialOptionen.MassenermittlungVorwandelementeUndArmaturen);
            var d = gelesen.DimensioningOptions;
            Assert.Equal("Unregelmäßige Benutzung", d.Gleichzeitigkeiten.Single().AbflusskennzahlId);
            Assert.Equal(0.2, d.MaxDruckÜberschreitung.InBar, 6);
            var t = d.AbwasserTeilstreckenOptionen.AbwasserTeilstreckeOptionen.Single().TeilstreckenTyp;
            Assert.Equal(TeilstreckenTyp.Abwasser.RegenwasserAnlaufend, t.TeilstreckenTyp);
            Assert.True(t.IsBelüftet);
            Assert.Equal(1.2, d.AbwasserTeilstreckenOptionen.FrostfreieTiefe.InMeter, 6);
            // Three infos come back although Regenwasser() passed none: they are the ones derived
            // from its three legacy intensities and serialized with the rest.
            Assert.Equal(3, d.RegenwasserOptionen.RegenspendenInfos.Length);
            Assert.Equal(new Regenereignis(5, 100), d.RegenwasserOptionen.Notentwässerung);
        }

        [Fact]
        public void Legacy_rain_intensities_become_five_minute_events_with_the_roof_first()
        {
            var optionen = Regenwasser();

            Assert.Equal(new Regenereignis(5, 5), optionen.Dachfläche);
            Assert.Equal(new Regenereignis(5, 2), optionen.Freifläche);
            // The legacy values 300, 250, 500 come back in the order 250, 500, 300, each as a
            // 5-minute event, with the roof value first.
            Assert.Equal(new[] { 250.0, 500.0, 300.0 }, optionen.RegenspendenInfos.Select(i => i.Regenspende.InLtrProSekHa));
            // The lookup by duration and return period finds only an existing pair: (5, 5) gives
            // 250, while (10, 5) gives null because no 10-minute event was derived.
            Assert.Equal(250, optionen.RegenspendenInfos.TryGetRegenspende(5, 5).Value.InLtrProSekHa, 6);
            Assert.Null(optionen.RegenspendenInfos.TryGetRegenspende(10, 5));
            // Null ids take the defaults.
            Assert.Equal("Schrägdach: Metall, Glas, Schiefer, Faserzement", optionen.DefaultAbflussbeiwertId);
            Assert.Equal("Verkehrsfl.: Betonflächen", optionen.DefaultFreiflächenAbflussbeiwertId);
            Assert.Equal(100, optionen.MaximalZulässigeStauhöheAufFreiflächen.InMilliMeter, 6);
        }

        [Fact]
        public void Updating_a_rain_intensity_replaces_inserts_or_keeps_the_array()
        {
            var infos = new[] { new RegenspendenInfo(5, 2, Regenspende.FromInLtrProSekHa(200)), new RegenspendenInfo(15, 5, Regenspende.FromInLtrProSekHa(150)) };

            // Setting an event to the value it already holds returns the very same array, which
            // Assert.Same checks by reference.
            Assert.Same(infos, infos.UpdateRegenspende(new Regenereignis(15, 5), Regenspende.FromInLtrProSekHa(150)));

            // A changed value for an existing event keeps both entries in their order and swaps
            // only 150 for 180.
            var ersetzt = infos.UpdateRegenspende(new Regenereignis(15, 5), Regenspende.FromInLtrProSekHa(180));
            Assert.Equal(new[] { 200.0, 180.0 }, ersetzt.Select(i => i.Regenspende.InLtrProSekHa));

            // An event not yet in the array is added, giving three entries with the new one first.
            var eingefügt = infos.UpdateRegenspende(new Regenereignis(10, 100), Regenspende.FromInLtrProSekHa(400));
            Assert.Equal(new Regenereignis(10, 100), eingefügt[0].ToRegenereignis());
            Assert.Equal(3, eingefügt.Length);
        }

        [Fact]
        public void Legacy_runoff_coefficients_are_taken_over_as_custom_ones()
        {
            // Only the entry whose last argument is false is expected to become a custom
            // coefficient; the one marked true is dropped.
            var alte = new[]
            {
                new AbflussbeiwertOptionen("Flachdach", new Verhältnis(0.8), true),
                new AbflussbeiwertOptionen("Mein Dach", new Verhältnis(0.6), false),
            };

            var optionen = Regenwasser(alteBeiwerte: alte);

            var custom = Assert.Single(optionen.CustomAbflussbeiwerte);
            Assert.Equal("Mein Dach", custom.Id);
            Assert.Equal(0.6, custom.MittlererAbflussbeiwertCm.Value, 6);
#pragma warning disable 618
            // Abflussbeiwerte is obsolete, hence the suppressed warning 618; after the takeover it
            // is expected to be empty.
            Assert.Empty(optionen.Abflussbeiwerte);
#pragma warning restore 618
        }

        [Fact]
        public void Standard_simultaneity_ids_show_their_localized_name()
        {
            Assert.Equal("Unregelmäßige Benutzung", GleichzeitigkeitenOptionen.DefaultGleichzeitigkeitsId);
            // The test expects both ids back exactly as given, the lowercase one included.
            Assert.Equal("Häufige Benutzung", StandardGleichzeitigkeitUtils.GetDisplayNameFromId("Häufige Benutzung"));
            Assert.Equal("häufige benutzung", StandardGleichzeitigkeitUtils.GetDisplayNameFromId("häufige benutzung"));

            var standard = new GleichzeitigkeitOptionen("Regelmäßige Benutzung", true, 0.7, "");
            // The expected text uses an interpolated F1 format, so its decimal separator follows
            // the current culture, as ToString's must for the test to pass; the custom Labor entry
            // uses the same pattern.
            Assert.Equal($"K {0.7:F1} - Regelmäßige Benutzung", standard.ToString());
            Assert.Equal($"K {1.2:F1} - Labor", new GleichzeitigkeitOptionen("Labor", false, 1.2, "").ToString());
        }

        [Fact]
        public void Ventable_section_type_accepts_only_flow_types_and_names_the_venting()
        {
            // Hauptlüftung is not a flow type, so the constructor throws ArgumentException.
            Assert.Throws<ArgumentException>(() => new BelüftbarerAbwasserTeilstreckenTyp(Medium.Regenwasser, TeilstreckenTyp.Abwasser.Hauptlüftung, null));

            // The venting suffix depends on the medium: Regenwasser and SchmutzwasserKanal get ",
            // belüftet" or ", unbelüftet", while Kanal gets none although its flag is true.
            Assert.Equal("Regenwasser anlaufend, belüftet",
                new BelüftbarerAbwasserTeilstreckenTyp(Medium.Regenwasser, TeilstreckenTyp.Abwasser.RegenwasserAnlaufend, true).ToString());
            Assert.Equal("Regenwasser anlaufend, unbelüftet",
                new BelüftbarerAbwasserTeilstreckenTyp(Medium.SchmutzwasserKanal, TeilstreckenTyp.Abwasser.RegenwasserAnlaufend, false).ToString());
            Assert.Equal("Regenwasser anlaufend",
                new BelüftbarerAbwasserTeilstreckenTyp(Medium.Kanal, TeilstreckenTyp.Abwasser.RegenwasserAnlaufend, true).ToString());
            // Sammelleitung is a medium for which venting counts as meaningful.
            Assert.True(BelüftbarerAbwasserTeilstreckenTyp.GetIstBelüftungSinnvollFürMedium(Medium.Sammelleitung));
        }
    }
}
